using System.Runtime.CompilerServices;

// The tests (tests/Penguin.Tests) drive the program's internal classes (Program, AutoUpdate,
// MaintenanceCheck ...) as the program itself joins them.
[assembly: InternalsVisibleTo("Penguin.Tests")]
