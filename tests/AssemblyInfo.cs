using Xunit;

// The engine stand-in keeps one world (objects, scenes, time): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
