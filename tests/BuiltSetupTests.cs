/*
 * Checks the built setup assembly by loading it into a MetadataLoadContext and reading its
 * attributes, embedded resources and string literals. Each test opens its own context from the
 * runtime directory and the build output folder, and finds that folder through metadata stamped on
 * the test assembly. Two helpers turn a named .resources stream into a dictionary and copy a
 * compiled page into bytes, so handler names can be searched as text. The licence test reads its
 * file straight from the output folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;

namespace SetupUI.Tests {
	// Reads the built net48 assembly and the files beside it the way the Burn host finds them;
	// WPF does not run here, so the assembly is only inspected, never executed.
	public class BuiltSetupTests {
		/// <summary>
		/// Single throws if the SetupUIOutput entry is absent or repeated, which fails every test
		/// when the type initializes.
		/// </summary>
		static readonly string Output = typeof(BuiltSetupTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
			.Single(a => a.Key == "SetupUIOutput").Value!;
		static readonly string AssemblyPath = Path.Combine(Output, "SetupUI.dll");

		static MetadataLoadContext LoadContext() {
			// The resolver sees only these paths: the runtime directory supplies the core library,
			// and the output folder supplies BootstrapperCore and the other dependencies.
			var paths = Directory.GetFiles(RuntimeEnvironment.GetRuntimeDirectory(), "*.dll")
				.Concat(Directory.GetFiles(Output, "*.dll"));
			return new MetadataLoadContext(new PathAssemblyResolver(paths));
		}

		static Dictionary<string, object?> ReadResources(Assembly assembly, string name) {
			// A missing resource name yields a null stream, so the test fails here rather than
			// returning an empty dictionary.
			using var reader = new ResourceReader(assembly.GetManifestResourceStream(name)!);
			var entries = new Dictionary<string, object?>();
			foreach (DictionaryEntry entry in reader) {
				entries[(string)entry.Key] = entry.Value;
			}
			return entries;
		}

		static byte[] Baml(Dictionary<string, object?> compiled, string name) {
			// Compiled pages are stored as streams; a missing key throws, and a non-stream value
			// fails the assertion.
			var stream = Assert.IsAssignableFrom<Stream>(compiled[name]);
			using var copy = new MemoryStream();
			stream.CopyTo(copy);
			return copy.ToArray();
		}

		[Fact]
		public void HostFindsSetupUI2ThroughAttributeAndConfig() {
			using var context = LoadContext();
			var assembly = context.LoadFromAssemblyPath(AssemblyPath);
			var attribute = assembly.GetCustomAttributesData()
				.Single(a => a.AttributeType.FullName == typeof(BootstrapperApplicationAttribute).FullName);
			// The Type comes from the load context, so it is compared by FullName instead of by
			// identity with typeof.
			var application = (Type)attribute.ConstructorArguments[0].Value!;
			Assert.Equal("SetupUI.SetupUI2", application.FullName);
			Assert.Equal(typeof(BootstrapperApplication).FullName, application.BaseType!.FullName);

			var config = XDocument.Load(Path.Combine(Output, "BootstrapperCore.config"));
			Assert.Equal(assembly.GetName().Name, (string?)config.Root!.Element("wix.bootstrapper")!.Element("host")!.Attribute("assemblyName"));
			// The host reads the config through the section types it names, so they must exist in BootstrapperCore.
			foreach (var section in config.Root.Element("configSections")!.Descendants()) {
				// A type attribute reads "Namespace.Type, Assembly"; the part before the first
				// comma is the type name.
				var typeName = ((string)section.Attribute("type")!).Split(',')[0];
				Assert.NotNull(context.LoadFromAssemblyName("BootstrapperCore").GetType(typeName));
			}
		}

		[Fact]
		public void EveryPageThatMainWindowNavigatesToIsCompiled() {
			using var context = LoadContext();
			var compiled = ReadResources(context.LoadFromAssemblyPath(AssemblyPath), "SetupUI.g.resources");
			using var pe = new PEReader(File.OpenRead(AssemblyPath));
			var metadata = pe.GetMetadataReader();
			var uris = new List<string>();
			// Walks the user-string heap: starting from the default handle gives the first
			// literal, and a nil handle marks the end.
			for (var handle = metadata.GetNextHandle(default(UserStringHandle)); !handle.IsNil; handle = metadata.GetNextHandle(handle)) {
				var text = metadata.GetUserString(handle);
				if (text.StartsWith("SetupUI;component/")) {
					uris.Add(text);
				}
			}
			// The exact count also catches a page URI that is added or removed.
			Assert.Equal(5, uris.Count);
			foreach (var uri in uris) {
				// For example, "SetupUI;component/Pages/PageStart.xaml" becomes
				// "pages/pagestart.baml", because compiled resource keys are lowercase.
				var name = uri.Substring("SetupUI;component/".Length).ToLowerInvariant().Replace(".xaml", ".baml");
				Assert.True(compiled.ContainsKey(name), name);
			}
		}

		[Theory]
		[InlineData("pages/pagestart.baml", "buttonCancel_Click", "buttonNext_Click")]
		[InlineData("pages/pageeula.baml", "buttonCancel_Click", "buttonPrev_Click", "buttonNext_Click", "radioButtonYes_Checked", "radioButtonNo_Checked")]
		[InlineData("pages/pageend.baml", "buttonNext_Click")]
		[InlineData("pages/pageuninstall.baml", "buttonCancel_Click", "buttonNext_Click")]
		[InlineData("dialogmessagebox.baml", "button_ok_Click", "button_cancel_Click")]
		public void PageHooksItsHandlers(string page, params string[] handlers) {
			using var context = LoadContext();
			// Decoding the binary page as UTF-8 relies on handler names being stored as plain
			// text, so a substring search can find them.
			var baml = Encoding.UTF8.GetString(Baml(ReadResources(context.LoadFromAssemblyPath(AssemblyPath), "SetupUI.g.resources"), page));
			foreach (var handler in handlers) {
				Assert.Contains(handler, baml);
			}
		}

		[Fact]
		public void EveryResourceStringIsNonEmpty() {
			using var context = LoadContext();
			var assembly = context.LoadFromAssemblyPath(AssemblyPath);
			var strings = ReadResources(assembly, "SetupUI.Properties.Resources.resources");
			var names = assembly.GetType("SetupUI.Properties.Resources")!
				.GetProperties(BindingFlags.Public | BindingFlags.Static)
				.Where(p => p.PropertyType.FullName == "System.String")
				.Select(p => p.Name).ToList();
			// Adding or removing a string property changes this count.
			Assert.Equal(33, names.Count);
			foreach (var name in names) {
				// A value that is missing, empty or not a string fails, with the property name as
				// the message.
				Assert.True(strings.TryGetValue(name, out var value) && !string.IsNullOrEmpty(value as string), name);
			}
		}

		[Fact]
		public void LicenceFileShipsBesideTheAssembly() {
			var text = File.ReadAllText(Path.Combine(Output, "EULA", "EULA.rtf"));
			// RTF documents begin with the {\rtf header.
			Assert.StartsWith(@"{\rtf", text);
		}
	}
}
