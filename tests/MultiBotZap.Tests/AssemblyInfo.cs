using Xunit;

// The program keeps its state in static fields (ConstantsConfig, ConstantsBot, ConstantsFrames...): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
