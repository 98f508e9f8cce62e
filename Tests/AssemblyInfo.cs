using Xunit;

// The parts keep their state in statics (settings, the log, the registry key of the tasks).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
