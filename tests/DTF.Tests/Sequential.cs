using Xunit;

// The tests share the sign-in of the process: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
