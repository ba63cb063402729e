using Xunit;

// The host stand-in's store and journal are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
