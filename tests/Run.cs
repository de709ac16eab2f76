using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the start as a user would and hands back what it printed.
static class Run {
	internal static string Start(params string[] args) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			// A nonzero exit code fails the test, and the finally restores Console.Out either way.
			Assert.Equal(0, global::Start.Run(args));
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	internal static string[] Lines(params string[] args) {
		// TrimEntries also drops \r, so line endings don't matter.
		return Start(args).Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	}
}
