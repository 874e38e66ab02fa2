using Xunit;

// Forms and the static managers are shared by every test, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
