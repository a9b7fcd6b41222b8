/*
 * A checkable named type with an id. Checked and TypeName go through the base class's property
 * store, and TypeId is a plain auto-property.
 */
using Valvovo.ReplicationCore.BaseTypes;
using System;

namespace Valvovo.ReplicationCore.Models
{
    public class ValvovoType : ModelBaseNotifier
    {
        public bool Checked
        {
            get { return GetProperty(() => Checked); }
            set { SetProperty(() => Checked, value); }
        }

        public string TypeName
        {
            get { return GetProperty(() => TypeName); }
            set { SetProperty(() => TypeName, value); }
        }
        public Guid TypeId { get; set; }
    }
}
