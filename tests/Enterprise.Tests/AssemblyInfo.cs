// The app keeps its state in static registries (RootWorkItem, NavigationService, ApplicationContext): one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
