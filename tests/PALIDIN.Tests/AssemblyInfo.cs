using Xunit;

// The app's settings, engine and main form are static state of one process: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
