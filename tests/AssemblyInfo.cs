using Xunit;

// The stand-ins listen on fixed ports and the database is one file in the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
