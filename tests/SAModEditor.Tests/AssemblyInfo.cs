using Xunit;

// SAModData and Localization keep their state in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
