/*
 * Reads property values from a model through member-access lambdas and checks them against one
 * predicate. Path.For(model).Property(x => x.Name) resolves the member's name and current value by
 * reflection into a PropertyItem. Validator.MapPath gathers such items, OnCondition sets the
 * predicate, and Validate adds a ValidateResult for each item whose value fails it, read back
 * through Result. Validate must follow OnCondition, since without a predicate it records nothing.
 */
namespace Flent.Demo.CustomerValidator
{
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.Reflection;

	public static class ExpressionExtensions
	{
		/// <summary>
		/// get property name from expression that family of "x => x.Name"
		/// </summary>
		public static string PropertyName<TModel, TProperty>(
			this Expression<Func<TModel, TProperty>> @this)
		{
			Expression body = @this.Body;
			// A value-type member read through an object-typed lambda is wrapped in a Convert
			// node, and stripping it exposes the member access underneath.
			if (body.NodeType == ExpressionType.Convert)
				body = ((UnaryExpression)body).Operand;
			if (body as MemberExpression != null)
			{
				return (body as MemberExpression).Member.Name;
			}

			// Any body other than a plain member access, such as a method call, yields null
			// instead of throwing.
			return null;
		}

		public static TProperty PropertyValue<TModel, TProperty>(
			this Expression<Func<TModel, TProperty>> @this, TModel model)
		{
			Expression body = @this.Body;
			// As in PropertyName, a boxed value-type member is unwrapped from its Convert node.
			if (body.NodeType == ExpressionType.Convert)
				body = ((UnaryExpression)body).Operand;
			var expression = body as MemberExpression;
			// Fields and properties need different reflection reads, and any other member kind
			// falls through to the default value.
			if (expression.Member as FieldInfo != null)
			{
				var field = expression.Member as FieldInfo;
				return (TProperty)field.GetValue(model);
			}

			if (expression.Member as PropertyInfo != null)
			{
				var property = expression.Member as PropertyInfo;
				return (TProperty)property.GetValue(model, null);
			}

			return default(TProperty);
		}
	}

	public class Path<TModel>
	{
		private TModel _model;

		public Path(TModel model)
		{
			_model = model;
		}

		public PropertyItem<TValue> Property<TValue>(Expression<Func<TModel, TValue>> propertyExpression)
		{
			// Name and value are read once here, so a later reassignment of the model's member
			// does not change this item.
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
		private Func<object, bool> _condition;
		private List<PropertyItem<TValue>> _items;
		private List<ValidateResult<TValue>> _result;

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
			foreach (var p in properties)
				_items.Add(p);
			return this;
		}

		public void Validate()
		{
			if (_condition == null)
				return;

			// Each value is passed to the predicate as object, and failures pile up across
			// repeated Validate calls because _result is never cleared.
			foreach (var item in _items)
				if (!_condition(item.Value))
					_result.Add(new ValidateResult<TValue>(item.Name, item.Value, item.Model));
		}

		public List<ValidateResult<TValue>> Result() => _result;
	}
}
