using System.Runtime.CompilerServices;

// The tests drive the SDK's internal pipe layer (ELDAVAN) without a pipe.
[assembly: InternalsVisibleTo("PALIDIN.Tests")]
