using NUnit.Framework;

namespace Fluent.Demo.Tests
{
    /// <summary>
    /// GenericFluentTests
    /// </summary>
    [TestFixture]
    public class GenericFluentTests
    {
        /// <summary>
        /// Can invoke generic method.
        /// </summary>
        [Test]
        public void Invoke_generic_method()
        {
            var circusWithAnimals = new CircusPerfomerWithGenericMethod();
            // The type argument is given explicitly here.
            circusWithAnimals.Show<Dog>(new Dog());
            // Here the compiler infers TAnimal as Dog from the argument; both forms call the same
            // method.
            circusWithAnimals.Show(new Dog());
        }
    }

    #region Generic Demo

    /// <summary>
    /// CircusPerfomerWithGenericMethod
    /// </summary>
    internal class CircusPerfomerWithGenericMethod
    {
        /// <summary>
        /// Show
        /// </summary>
        /// <typeparam name="TAnimal">TAnimal</typeparam>
        /// <param name="animal">IAnimal</param>
        public void Show<TAnimal>(TAnimal animal)
            where TAnimal : IAnimal
        {
            // The IAnimal constraint is what allows Show to be called on a TAnimal without a cast.
            animal.Show();
        }
    }

    /// <summary>
    /// IAnimal
    /// </summary>
    internal interface IAnimal
    {
        /// <summary>
        /// Show
        /// </summary>
        void Show();
    }

    /// <summary>
    /// Dog
    /// </summary>
    internal class Dog : IAnimal
    {
        /// <summary>
        /// Show
        /// </summary>
        public void Show()
        {
        }
    }

    #endregion
}
