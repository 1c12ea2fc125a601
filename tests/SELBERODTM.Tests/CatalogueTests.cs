/*
 * Checks the COM registration of the DTM and the device-type catalogue it reads. FrameHost
 * registers the class, creates the DTM by ProgId and lists its device types. The unregister test
 * registers again in a finally block so that later tests can still create the DTM. WriteCatalogue
 * puts a device-list file into a fresh temporary folder, which DeviceDescriptionList parses into
 * entries with resolved file paths, flags, output settings and activity.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CWGenericBase;
using Frame;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.VARIKONTL;
using Xunit;

namespace SELBERODTM.Tests
{
	/// <summary>Registration, start by ProgId, device types; the catalogue rules they rest on.</summary>
	public class CatalogueTests
	{
		[Fact]
		public void FrameRegistersCreatesByProgIdAndListsActiveDeviceTypes()
		{
			using (FrameHost host = new FrameHost())
			{
				Assert.IsType<DtmMain>(host.Dtm);
				// Registration must add the DTM category under the class's Implemented Categories
				// key; OpenClassKey yields null when a key is absent, as the unregister test
				// relies on.
				using (Microsoft.Win32.RegistryKey key = CWBaseDTM.OpenClassKey(@"HKEY_CLASSES_ROOT\CLSID\{A1B261CC-43F7-4C73-A8B7-D28021442BB3}\Implemented Categories\" + CWBaseDTM.CATID_DTM, false))
				{
					Assert.NotNull(key);
				}
				var types = host.DeviceTypes;
				// Device types come back in catalogue order, four of them, all with the same
				// vendor and an icon path ending in the same file name.
				Assert.Equal(new[] { "Varikont-L 2 Switch", "Varikont-L Switch Current", "Varikont-L Voltage", "Varikont-L Rain Blanking" }, types.Select(t => t.Name).ToArray());
				Assert.All(types, t => Assert.Equal("DORDEVEL+QUADALIO", t.Vendor));
				Assert.All(types, t => Assert.EndsWith("Varikont-L.ico", t.Icon));
			}
		}

		[Fact]
		public void UnregisteredProgIdCannotBeCreated()
		{
			// Registering first gives unregistering a known starting state; afterwards creation by
			// ProgId throws COMException and the CLSID key is gone.
			FrameHost.Register();
			FrameHost.Unregister();
			try
			{
				Assert.Throws<COMException>(() => Registration.CreateByProgId(FrameHost.DtmProgId));
				using (Microsoft.Win32.RegistryKey key = CWBaseDTM.OpenClassKey(@"HKEY_CLASSES_ROOT\CLSID\{A1B261CC-43F7-4C73-A8B7-D28021442BB3}", false))
				{
					Assert.Null(key);
				}
			}
			finally
			{
				FrameHost.Register();
			}
		}

		private static string WriteCatalogue(string xml)
		{
			// A GUID-named folder gives each call its own catalogue, so the data and alternative
			// folders of one test never share a file.
			string dir = Path.Combine(Path.GetTempPath(), "cat" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, DeviceDescriptionList.CDEVICELIST_FILE), "<DeviceList>" + xml + "</DeviceList>");
			return dir;
		}

		[Fact]
		public void CatalogueEntriesResolveFilesFlagsOutputsAndActivity()
		{
			// Entry A5 has an ID, so its plain DefValues resolves into the A5 subfolder, while
			// RangeValues, which already names the subfolder, resolves against the catalogue
			// folder; entry Two has no ID and resolves in the catalogue folder itself.
			string dir = WriteCatalogue(
				"<Device ID=\"A5\" Name=\"One\" DefValues=\"def.xml\" RangeValues=\"A5\\range.xml\" HelpFile=\"\" NumDigitalOutput=\"2\" AnalogOutputType=\"u\" TeachInputAvailable=\"2\" InputKeysAvailable=\"0\" EvaluationSupport=\"rainblanking\"/>" +
				"<Device Name=\"Two\" DefValues=\"def.xml\" AnalogOutputType=\"X\"/>" +
				"<Device ID=\"B\" Name=\"Old\" Active=\"0\"/>");
			DeviceDescriptionList list = new DeviceDescriptionList(new CWTracer(), dir, "");
			DeviceDesription[] active = list.GetDeviceDescriptionList();

			Assert.Equal(new[] { "One", "Two" }, active.Select(d => d.DeviceName).ToArray());
			DeviceDesription one = active[0];
			Assert.Equal(dir + "\\A5\\def.xml", one.DefFilename);
			Assert.Equal(dir + "\\A5\\range.xml", one.RangeFilename);
			Assert.Equal("", one.HelpFilename);
			// Flags are parsed from numbers (TeachInputAvailable 2 is true, InputKeysAvailable 0
			// is false), and AnalogOutputType "u" is upper-cased while "X" gives an empty type.
			Assert.Equal(2, one.NumDigitalOutput);
			Assert.Equal("U", one.AnalogOutputType);
			Assert.True(one.TeachInputAvailable);
			Assert.False(one.InputKeysAvailable);
			Assert.Equal(DeviceDesription.enumEvaluationSupport.RainBlanking, one.EvaluationSupport);
			Assert.Equal(dir + "\\def.xml", active[1].DefFilename);
			Assert.Equal("", active[1].AnalogOutputType);
			// With no EvaluationSupport attribute an entry falls back to Standard.
			Assert.Equal(DeviceDesription.enumEvaluationSupport.Standard, active[1].EvaluationSupport);
			// An inactive entry is left out of the active list but can still be found by name,
			// with Active false.
			Assert.False(list.GetDeviceDescription("Old").Active);
		}

		[Fact]
		public void AlternativePathWithCatalogueIsPreferred()
		{
			string data = WriteCatalogue("<Device Name=\"Data\"/>");
			string alternative = WriteCatalogue("<Device Name=\"Alternative\"/>");
			// The alternative folder wins when it holds a catalogue; pointing it at a folder
			// without one falls back to the data folder.
			Assert.Equal("Alternative", new DeviceDescriptionList(new CWTracer(), data, alternative).GetDeviceDescriptionList().Single().DeviceName);
			Assert.Equal("Data", new DeviceDescriptionList(new CWTracer(), data, Path.Combine(alternative, "none")).GetDeviceDescriptionList().Single().DeviceName);
		}
	}
}
