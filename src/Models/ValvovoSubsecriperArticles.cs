/*
 * Extends a publishing article with a list of types and a three-state check flag that stays in
 * step with them. Setting IsCheckState to true or false pushes that value to every type, null
 * marks a partial selection, and RaisTypesChanged works the flag out again from the types. Setting
 * IsSameNode to true checks all types and sets the state to true, while false unchecks them and
 * leaves the state unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Valvovo.ReplicationCore.Models
{
   public class ValvovoSubsecriperArticles : ValvovoPublishingArticles
    {
        public ValvovoSubsecriperArticles()
        {
            this.Types = new ObservableCollection<ValvovoType>();
            this.IsCheckState = false;
        }
        /// <summary>
        /// Example: with 3 types, 2 checked gives null, 0 checked gives false and 3 checked gives
        /// true. An empty Types list counts 0 and so gives false, because that test comes first.
        /// </summary>
        public void RaisTypesChanged()
        {
            var count = this.Types.Where(x => x.Checked).Count();
            if (count == 0)
            {
                this.IsCheckState = false;
            }
            else if (count == this.Types.Count)
            {
                this.IsCheckState = true;
            }
            else if (count > 0)
            {
                this.IsCheckState = null;
            }
        }
        public int Priority
        {
            get { return GetProperty(() => Priority); }
            set { SetProperty(() => Priority, value); }

        }
        public ObservableCollection<ValvovoType> Types
        {
            get { return GetProperty(() => Types); }
            set { SetProperty(() => Types, value); }
        }
        public bool IsSameNode
        {
            get { return GetProperty(() => IsSameNode); }
            set
            {
                SetProperty(() => IsSameNode, value);
                // Every type takes the new value after it is stored, whether it is true or false.
                foreach (var type in Types)
                {
                    type.Checked = value;
                }
                if (value)
                {
                    this.IsCheckState = true;
                }
            }
        }
        public bool? IsCheckState
        {
            get { return GetProperty(() => IsCheckState); }
            set
            {
                SetProperty(() => IsCheckState, value);
                // Both true and null count as checked, so a partly selected article still stays
                // selected.
                this.ArticalChecked = value != false;

                // Null leaves the types untouched, so a partial selection made on them survives.
                if (value == true)
                {
                    foreach (var type in Types)
                    {
                        type.Checked = true;
                    }
                }
                else if (value == false)
                {
                    foreach (var type in Types)
                    {
                        type.Checked = false;
                    }
                }
            }
        }
    }
}
