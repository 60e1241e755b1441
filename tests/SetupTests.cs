/*
 * Checks the setup choice sets and their exact-text lookup, the configuration file writers, the
 * global setup context and the control unit error handling. The writer and context tests change
 * process-wide state, namely the COMMON_CONFIG_DIR variable and the global context. They therefore
 * share a collection that runs without parallelism, and each restores that state when it is done.
 */
using System;
using System.IO;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Xunit;

namespace Spa.Primitives.Tests
{
	public class SetupChoiceTests
	{
		private static string[] Texts(IDescriptorSet set)
		{
			// Compares sets by item text, because a descriptor's ToString() gives its text.
			return Array.ConvertAll(set.ToArray(), item => item.ToString());
		}

		[Fact]
		public void SetsHoldTheirBuiltInItemsInOrder()
		{
			Assert.Equal(new[] { "NONE", "1MOHM" }, Texts(Resistor.Set));
			// The zero-ohm set reuses the same NONE instance as the full set.
			Assert.Same(Resistor.Set[0], Resistor.SetR0Ohm[0]);
			Assert.Equal(1, Resistor.SetR0Ohm.Count);
			Assert.Equal(new[] { "CONTINUE AT ANY", "STOP AT ANY ABNORMAL", "SKIP AT ANY ABNORMAL" },
				Texts(SweepStopCriterion.Set));
			Assert.Equal(new[] { "STOP AT ANY ABNORMAL", "SKIP AT ANY ABNORMAL" },
				Texts(SweepStopCriterion.PowerCompliantSet));
			Assert.Equal(-1, SweepStopCriterion.PowerCompliantSet.IndexOf(SweepStopCriterion.None));
			Assert.Equal(new[] { "SEQUENTIAL", "SIMULTANEOUS" }, Texts(SamplingStepMode.Set));
			Assert.Equal(new[] { "DEFAULT", "PGU OPEN" }, Texts(SemiconductorRelayState.Set));
			Assert.Equal(new[] { "I", "V" }, Texts(SmuOpModes.SourceModes));
			Assert.Same(SmuOpModes.VSourceMode, SmuOpModes.SourceModes[1]);
		}

		[Fact]
		public void FindInSetMatchesExactTextOnly()
		{
			Assert.Same(Resistor.R1MOhm, Resistor.FindInSet("1MOHM"));
			// Matching is case-sensitive, so "1MOhm" finds nothing.
			Assert.Null(Resistor.FindInSet("1MOhm"));
			Assert.Same(SweepStopCriterion.StopAnyAbnormal, SweepStopCriterion.FindInSet("STOP AT ANY ABNORMAL"));
			Assert.Null(SweepStopCriterion.FindInSet(null));
			Assert.Same(SamplingStepMode.Simultaneous, SamplingStepMode.FindInSet("SIMULTANEOUS"));
			Assert.Null(SamplingStepMode.FindInSet("PARALLEL"));
			Assert.Same(SemiconductorRelayState.PGOpen, SemiconductorRelayState.FindInSet("PGU OPEN"));
			Assert.Null(SemiconductorRelayState.FindInSet("PGUOPEN"));
			// The descriptor overload matches by text, so a new Descriptor with the same text
			// finds the built-in instance.
			Assert.Same(SemiconductorRelayState.PGOpen,
				SemiconductorRelayState.FindInSet(new Descriptor("PGU OPEN")));
			Assert.Null(SemiconductorRelayState.FindInSet(new Descriptor("OPEN")));
		}
	}

	/// <summary>
	/// With parallelization off, the two classes below cannot race on the environment variable or
	/// the global context.
	/// </summary>
	[CollectionDefinition("Process state", DisableParallelization = true)]
	public class ProcessStateCollection
	{
	}

	[Collection("Process state")]
	public class ConfigFileWriterTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		/// <summary>
		/// Saved so that Dispose can restore it; if it was null, setting null removes the variable
		/// again.
		/// </summary>
		private readonly string previous = Environment.GetEnvironmentVariable("COMMON_CONFIG_DIR");

		public ConfigFileWriterTests()
		{
			Directory.CreateDirectory(folder);
			// The writers find their folder through this variable, so each test writes into its
			// own temporary folder.
			Environment.SetEnvironmentVariable("COMMON_CONFIG_DIR", folder);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("COMMON_CONFIG_DIR", previous);
			Directory.Delete(folder, true);
		}

		private string Read(string name)
		{
			// The writers put their files in a Proc subfolder of the common configuration folder.
			return File.ReadAllText(Path.Combine(folder, "Proc", name));
		}

		[Fact]
		public void ModuleDescriptorsAreWrittenFreshByEachWriter()
		{
			using (ModuleDescriptorsWriter writer = new ModuleDescriptorsWriter())
			{
				writer.Append(new ResourceDescriptor("SMU1"), 1);
				writer.Append(new ResourceDescriptor("SMU2"), 2);
			}
			// Each Append writes one line of descriptor text, a comma, a space and the number,
			// ending in "\n".
			Assert.Equal("SMU1, 1\nSMU2, 2\n", Read("ModuleDescriptors"));
			using (ModuleDescriptorsWriter writer = new ModuleDescriptorsWriter())
			{
				writer.Append(new ResourceDescriptor("CMU"), 5);
			}
			// The second writer replaces the earlier content instead of adding to it.
			Assert.Equal("CMU, 5\n", Read("ModuleDescriptors"));
		}

		[Fact]
		public void VisaResourceNameIsWrittenInEachFormAndCleared()
		{
			SpaVisaResourceNameWriter writer = new SpaVisaResourceNameWriter();
			writer.Write("GPIB0", 17);
			// The parts are joined with "::", and INSTR is added when no suffix is given.
			Assert.Equal("GPIB0::17::INSTR\n", Read("SpaVisaResourceName"));
			writer.Write("TCPIP0", "analyzer");
			Assert.Equal("TCPIP0::analyzer::INSTR\n", Read("SpaVisaResourceName"));
			// A third argument takes the place of the INSTR suffix, and a single string is written
			// as given.
			writer.Write("GPIB1", 5, "SOCKET");
			Assert.Equal("GPIB1::5::SOCKET\n", Read("SpaVisaResourceName"));
			writer.Write("USB0::1::2::INSTR");
			Assert.Equal("USB0::1::2::INSTR\n", Read("SpaVisaResourceName"));
			writer.Clear();
			// Clear leaves a file that holds only a newline.
			Assert.Equal("\n", Read("SpaVisaResourceName"));
		}

		[Fact]
		public void WritersSwallowAFolderThatCannotBeWritten()
		{
			string file = Path.Combine(folder, "file");
			File.WriteAllText(file, "x");
			// With the variable pointing at a regular file, no Proc folder can be made there; the
			// writers are expected not to throw and to leave the file unchanged.
			Environment.SetEnvironmentVariable("COMMON_CONFIG_DIR", file);
			using (ModuleDescriptorsWriter writer = new ModuleDescriptorsWriter())
			{
				writer.Append(new ResourceDescriptor("SMU1"), 1);
			}
			new SpaVisaResourceNameWriter().Write("GPIB0", 17);
			Assert.Equal("x", File.ReadAllText(file));
		}
	}

	[Collection("Process state")]
	public class GlobalContextTests
	{
		[Fact]
		public void ContextIsOfflineUntilPresetAndRefusesNull()
		{
			ISetupContext offline = GlobalContext.Context;
			// The default context is offline: AssertOnline throws and no resource descriptors are
			// listed.
			Assert.Throws<OfflineOperationException>(() => offline.Cuio.AssertOnline());
			Assert.Empty(offline.GetResourceDescriptors());
			Assert.IsType<MatrixSetupContext>(offline.Matrix);

			ISetupContext other = new NullSetupContext();
			try
			{
				// PresetGlobal returns the context it installs.
				Assert.Same(other, GlobalContext.PresetGlobal(other));
				Assert.Same(other, GlobalContext.Context);
				// A null context is refused, and the installed context stays in place.
				Assert.Throws<ArgumentNullException>(() => GlobalContext.PresetGlobal(null));
				Assert.Same(other, GlobalContext.Context);
			}
			finally
			{
				// Puts the offline context back so that later tests see the default.
				GlobalContext.PresetGlobal(offline);
			}
		}
	}

	public class CuioErrorHandlingTests
	{
		/// <summary>
		/// A fake control unit that reports whether ErrorOccurred has subscribers and raises both
		/// events when asked.
		/// </summary>
		private class ControlUnit : IControlUnitIO
		{
			public event EventHandler ErrorOccurred;
			public event EventHandler ErrorUnhandled;

			public bool HasHandler
			{
				get { return ErrorOccurred != null; }
			}

			public void AssertOnline()
			{
			}

			public void Raise()
			{
				ErrorOccurred?.Invoke(this, EventArgs.Empty);
				ErrorUnhandled?.Invoke(this, EventArgs.Empty);
			}
		}

		[Fact]
		public void HandlerIsAttachedUntilDispose()
		{
			ControlUnit unit = new ControlUnit();
			int calls = 0;
			CuioErrorHandling handling = new CuioErrorHandling(unit, (sender, args) => calls++);
			unit.Raise();
			// Raise fires both events, yet the count is 1, so the handler runs once per Raise.
			Assert.Equal(1, calls);
			handling.Dispose();
			unit.Raise();
			Assert.Equal(1, calls);
			// After Dispose, ErrorOccurred has no subscriber left.
			Assert.False(unit.HasHandler);
		}

		[Fact]
		public void NullHandlerAttachesANoOpAndNullUnitIsRefused()
		{
			ControlUnit unit = new ControlUnit();
			using (new CuioErrorHandling(unit))
			{
				// Without a handler a no-op is still attached, so raising the events succeeds.
				Assert.True(unit.HasHandler);
				unit.Raise();
			}
			Assert.False(unit.HasHandler);
			Assert.Throws<ArgumentNullException>(() => new CuioErrorHandling(null));
		}
	}
}
