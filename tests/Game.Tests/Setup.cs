using Xunit;

// The engine stand-in and the client are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
