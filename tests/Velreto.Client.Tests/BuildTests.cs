/*
 * Checks only that the client assembly loads by name and reports that same name.
 */
using System.Reflection;
using Xunit;

namespace Velreto.Client.Tests
{
    public class BuildTests
    {
        [Fact]
        public void LibraryLoads()
        {
            Assert.Equal("Velreto.Client", Assembly.Load("Velreto.Client").GetName().Name);
        }
    }
}
