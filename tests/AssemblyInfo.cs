using Xunit;

// WinForms under Mono keeps one UI thread: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
