using Xunit;

// The program keeps process-wide state (SQLiteHelper.ConnectStr, log4net's repository, the console):
// tests run one at a time so that none sees another's settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
