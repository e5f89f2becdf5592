using FluentAssertions;
using Fluent.Demo.CustomerValidator;
using NUnit.Framework;
using System.Linq;

namespace Fluent.Demo.Tests
{
    /// <summary>
    /// CustomerValidatorTests
    /// </summary>
    [TestFixture]
    public class CustomerValidatorTests
    {
        Student _student;
        Customer _customer;
        Manager _manager;

        /// <summary>
        /// NUnit runs this before every test, so each test gets fresh models and none sees values
        /// changed by another.
        /// </summary>
        [SetUp]
        public void SetUpModels()
        {
            _student = new Student
            {
                Name = "Student",
                Email = string.Empty
            };

            _customer = new Customer
            {
                Name = string.Empty,
                Email = "xx@xx.com"
            };

            _manager = new Manager
            {
                Name = "Manager",
                Email = string.Empty
            };
        }

        /// <summary>
        /// ValidateResult should be return on model validate.
        /// </summary>
        [Test]
        public void Should_validate_model_values()
        {
            // Arrange.
            var validator = new Validator<string>();

            // Each Path is bound to one model instance, so the same property name on different
            // types is checked and reported separately.
            validator
                .MapPath
                (
                    Path.For<Student>(_student).Property(x => x.Name),
                    Path.For<Student>(_student).Property(x => x.Email),
                    Path.For<Customer>(_customer).Property(x => x.Name),
                    Path.For<Customer>(_customer).Property(x => x.Email),
                    Path.For<Manager>(_manager).Property(x => x.Name),
                    Path.For<Manager>(_manager).Property(x => x.Email)
                )
                // Only not NULL value to be validated
                .OnCondition(model => !string.IsNullOrEmpty(model.ToString()));

            // Act.
            validator.Validate();

            // Assert.
            var result = validator.Result();
            // Of the six mapped paths, three hold empty strings: Student.Email, Customer.Name and
            // Manager.Email. The other three have values, so exactly three results are expected.
            result.Count.Should().Be(3);
            result.Any(x => x.ModelType == typeof(Student) && x.Name == "Email").Should().Be(true);
            // The result carries the model type as well as the property name, so a failing Name on
            // Customer is told apart from Name on Student.
            result.Any(x => x.ModelType == typeof(Customer) && x.Name == "Name").Should().Be(true);
            result.Any(x => x.ModelType == typeof(Manager) && x.Name == "Email").Should().Be(true);
        }

        /// <summary>
        /// A value-type property and a field, both read as object, give their names and values.
        /// </summary>
        [Test]
        public void Should_read_boxed_property_and_field_as_object()
        {
            var model = new Person { Age = 42, Note = "note" };

            var age = Path.For(model).Property<object>(x => x.Age);
            var note = Path.For(model).Property<object>(x => x.Note);

            age.Name.Should().Be("Age");
            age.Value.Should().Be(42);
            note.Name.Should().Be("Note");
            note.Value.Should().Be("note");
        }

        /// <summary>
        /// Without OnCondition, Validate checks nothing and Result stays empty.
        /// </summary>
        [Test]
        public void Should_not_validate_without_condition()
        {
            var validator = new Validator<string>()
                .MapPath(Path.For<Student>(_student).Property(x => x.Email));

            validator.Validate();

            validator.Result().Should().BeEmpty();
        }
    }

    /// <summary>
    /// Student
    /// </summary>
    public class Student
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }
    }

    /// <summary>
    /// Customer
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }
    }

    /// <summary>
    /// Manager
    /// </summary>
    public class Manager
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }
    }

    /// <summary>
    /// Person
    /// </summary>
    public class Person
    {
        /// <summary>
        /// Age
        /// </summary>
        public int Age { get; set; }

        /// <summary>
        /// Note, a public field
        /// </summary>
        public string Note;
    }
}
