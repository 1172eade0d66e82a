using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The tests share one running site and one database server, which test.sh starts empty: they run one at a time,
// the classes in the order of their names (so "A0..." runs on the empty server first), the tests of a class in
// the order they are written.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("VELDALIX.Tests.ByName", "VELDALIX.Tests")]
[assembly: TestCaseOrderer("VELDALIX.Tests.ByLine", "VELDALIX.Tests")]

namespace VELDALIX.Tests;

public class ByName : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> c) =>
        c.OrderBy(x => x.DisplayName, StringComparer.Ordinal);
}

public class ByLine : ITestCaseOrderer
{
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase =>
        cases.OrderBy(x => (x.TestMethod.Method as IReflectionMethodInfo)?.MethodInfo.MetadataToken ?? 0).ThenBy(x => x.TestMethod.Method.Name);
}
