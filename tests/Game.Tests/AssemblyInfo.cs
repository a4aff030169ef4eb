// The engine stand-in is process-global: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
