using Xunit;

// The program keeps its state in static fields (Param, Settings, FormMain): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
