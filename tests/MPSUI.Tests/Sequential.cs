using Xunit;

// The tests share the sign-in, the trace listeners and the entry-data store of the process: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
