using Xunit;

// The code keeps static state (the INI path, the launch settings, the shared memory): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
