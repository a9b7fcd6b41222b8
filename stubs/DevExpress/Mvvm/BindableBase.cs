// Stand-in for DevExpress WPF (DevExpress.Mvvm): the real library is not available here. Only the members this module calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Base of the bindable models: keeps property values by property name and raises PropertyChanged when one changes.
    /// </summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> propertyBag = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the value stored for the property named by the expression, or the type's default when none was set.
        /// </summary>
        protected T GetProperty<T>(Expression<Func<T>> expression)
        {
            string propertyName = GetPropertyName(expression);
            object value;
            lock (propertyBag)
            {
                if (!propertyBag.TryGetValue(propertyName, out value))
                {
                    return default(T);
                }
            }
            return (T)value;
        }

        /// <summary>
        /// Stores the value for the property named by the expression; raises PropertyChanged and returns true when it changed.
        /// </summary>
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value)
        {
            string propertyName = GetPropertyName(expression);
            lock (propertyBag)
            {
                object oldValue;
                if (propertyBag.TryGetValue(propertyName, out oldValue))
                {
                    if (EqualityComparer<T>.Default.Equals((T)oldValue, value))
                    {
                        return false;
                    }
                }
                else if (EqualityComparer<T>.Default.Equals(default(T), value))
                {
                    return false;
                }
                propertyBag[propertyName] = value;
            }
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Tells the listeners that the named property changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }
            Expression body = expression.Body;
            UnaryExpression unary = body as UnaryExpression;
            if (unary != null && unary.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }
            MemberExpression member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a property, e.g. () => Name.", nameof(expression));
            }
            return member.Member.Name;
        }
    }
}
