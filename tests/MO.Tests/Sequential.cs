using Xunit;

// The tests share the sign-in and the trace listeners of the process: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
