/*
 * Builds a fluent validation chain. Path.For wraps a model, and Property reads a member's name and
 * current value through an expression tree into a PropertyItem. Validator collects such items,
 * tests each value against one condition and keeps the failures. Values are captured when Property
 * is called, so later changes to the model are not seen by Validate. OnCondition and MapPath may
 * come in either order, but both must precede Validate for it to record anything.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace Fluent.Demo.CustomerValidator
{
    /// <summary>
    /// Real thoughts: Create a validator on a value, based on proceed conditional result of result.
    /// </summary>

    #region Constant Objects (Static)
    public static class ExpressionExtensions
    {
        public static string PropertyName<TModel, TProperty>(this Expression<Func<TModel, TProperty>> @this)
        {
            // A lambda such as x => x.Age typed to return object gets a Convert node around the
            // member access, which is stripped here so the member name is found; other bodies,
            // such as method calls, yield null.
            var expression = @this.Body;

            if (expression.NodeType == ExpressionType.Convert)
                expression = (expression as UnaryExpression).Operand;

            if (expression as MemberExpression != null)
                return (expression as MemberExpression).Member.Name;

            return null;
        }

        public static TProperty PropertyValue<TModel, TProperty>(this Expression<Func<TModel, TProperty>> @this, TModel model)
        {
            // As in PropertyName, a Convert wrapper is unwrapped; the body must then be a member
            // access.
            var body = @this.Body;
            if (body.NodeType == ExpressionType.Convert)
                body = (body as UnaryExpression).Operand;

            MemberExpression expression = body as MemberExpression;
            // Fields are read directly and properties through their getter; a member of neither
            // kind yields the default of TProperty.
            FieldInfo field = expression.Member as FieldInfo;

            if (field != null)
                return (TProperty)field.GetValue(model);

            PropertyInfo property = expression.Member as PropertyInfo;

            if (property != null)
                return (TProperty)property.GetValue(model, null);

            return default(TProperty);
        }
    }

    public class Path<TModel>
    {
        TModel _model = default(TModel);

        public Path(TModel model)
        {
            _model = model;
        }

        public PropertyItem<TValue> Property<TValue>(Expression<Func<TModel, TValue>> propertyExpression)
        {
            // Name and value are taken from the model at this moment, and the model is stored too
            // so a failure can report which object it came from.
            return new PropertyItem<TValue>(
                propertyExpression.PropertyName(),
                propertyExpression.PropertyValue(_model),
                _model);
        }
    }

    public static class Path
    {
        public static Path<TModel> For<TModel>(TModel model)
        {
            return new Path<TModel>(model);
        }
    }
    #endregion

    public class PropertyItem<TValue>
    {
        public object Model { get; private set; }
        public string Name { get; private set; }
        public TValue Value { get; private set; }
        public Type ModelType { get; private set; }

        public PropertyItem(string name, TValue value, object model)
        {
            Name = name;
            Value = value;
            Model = model;
            // The model must be non-null, since its runtime type is read here.
            ModelType = model.GetType();
        }
    }

    public class ValidateResult<TValue>
    {
        public object Model { get; private set; }
        public string Name { get; private set; }
        public TValue Value { get; private set; }
        public Type ModelType { get; private set; }

        public ValidateResult(string name, TValue value, object model)
        {
            Name = name;
            Value = value;
            Model = model;
            ModelType = model.GetType();
        }
    }

    public class Validator<TValue>
    {
        /// <summary>
        /// Only the last condition passed to OnCondition is kept, and it receives each value boxed
        /// as object.
        /// </summary>
        Func<object, bool> _condition;
        List<PropertyItem<TValue>> _items;
        List<ValidateResult<TValue>> _result;

        public Validator()
        {
            _result = new List<ValidateResult<TValue>>();
            _items = new List<PropertyItem<TValue>>();
        }

        public Validator<TValue> OnCondition(Func<object, bool> condition)
        {
            _condition = condition;
            return this;
        }

        public Validator<TValue> MapPath(params PropertyItem<TValue>[] properties)
        {
            foreach (var prop in properties)
            {
                _items.Add(prop);
            }
            return this;
        }

        public void Validate()
        {
            // With no condition set, nothing is tested and Result stays as it was.
            if (_condition == null) return;

            foreach (var item in _items)
            {
                // An item fails when the condition returns false; with condition v => (int)v > 0
                // and values 5 and 0, only the item holding 0 is added.
                if (!_condition(item.Value))
                {
                    _result.Add(new ValidateResult<TValue>(item.Name, item.Value, item.Model));
                }
            }
        }

        /// <summary>
        /// The same list is returned each time and Validate appends to it, so calling Validate
        /// twice records each failure twice.
        /// </summary>
        public List<ValidateResult<TValue>> Result()
        {
            return _result;
        }
    }
}
