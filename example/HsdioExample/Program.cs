// Plays the host's part, and no more: loads the plug-in from this folder through MEF, as the host does,
// leaves out the parts whose feature toggle is off, and prints what each of the plug-in's jobs gives.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace HsdioExample
{
    /// <summary>
    /// Composes the plug-in once in Main and passes the same container to each print step. The
    /// steps only read exports, so their order sets only the order of the report.
    /// </summary>
    internal static class Program
    {
        private const string PluginFile = "NationalInstruments.HighSpeedDigital.SystemDesign.Plugin.dll";
        private const string StringsResource = "NationalInstruments.HighSpeedDigital.SystemDesign.Resources.LocalizedStrings";
        private const string RequiredFeatureToggle = "RequiredFeatureToggle";

        private static int Main(string[] args)
        {
            // Toggles are switched on here, before IsWanted reads FeatureToggleSettings for the
            // filter and for offToggles.
            for (int i = 0; i < args.Length; i++)
            {
                // Each argument must be "--enable-feature" followed by an id. Any other word, or a
                // final flag with no id, is a usage error. For example, "--enable-feature A
                // --enable-feature B" turns on A and B.
                if (args[i] != "--enable-feature" || i + 1 == args.Length)
                {
                    Console.Error.WriteLine("usage: HsdioExample [--enable-feature ID]...");
                    return 2;
                }
                // The pre-increment consumes the id, so the loop's own increment moves on to the
                // next flag.
                FeatureToggleSettings.SetEnabled(args[++i], true);
            }

            // Loads the plug-in from the folder the program runs from, not from the current
            // directory.
            var plugin = new AssemblyCatalog(Path.Combine(AppContext.BaseDirectory, PluginFile));
            // Only parts that pass IsWanted are composed, so exports guarded by an off toggle
            // never reach the container.
            var catalog = new FilteredCatalog(plugin, part => IsWanted(part));
            // Lists each toggle that caused at least one part to be dropped, once. Every part
            // counted here carries the metadata key, because IsWanted rejects only parts that have
            // it.
            string[] offToggles = plugin.Parts.Where(part => !IsWanted(part)).Select(part => (string)part.Metadata[RequiredFeatureToggle]).Distinct().ToArray();
            // Empty when no part was dropped, so the catalog and palette headings then carry no
            // note.
            string leftOut = offToggles.Length == 0 ? "" : " (parts left out because " + string.Join(", ", offToggles) + " is off)";
            using var container = new CompositionContainer(catalog);

            PrintToggles(container);
            PrintCatalog(container, leftOut);
            PrintPalette(container, plugin.Assembly, leftOut);
            PrintKindsAndSchemas(container);
            PrintRequiredSoftware(container);
            return 0;
        }

        // The host leaves out every part whose RequiredFeatureToggle names a toggle that is off.
        private static bool IsWanted(ComposablePartDefinition part)
        {
            // Parts without the key are always kept. A toggle id that was never set counts as off,
            // because IsEnabled returns false for unknown ids.
            return !part.Metadata.TryGetValue(RequiredFeatureToggle, out object toggle) || FeatureToggleSettings.IsEnabled((string)toggle);
        }

        private static void PrintToggles(CompositionContainer container)
        {
            Console.WriteLine("Feature toggles:");
            // Providers are exported as plain objects under a string contract, so their attributes
            // and properties are read from the runtime type by reflection.
            foreach (Type provider in container.GetExportedValues<object>(ExportFeatureTogglesAttribute.FeatureTogglesContract).Select(value => value.GetType()))
            {
                foreach (ExposeFeatureToggleAttribute toggle in provider.GetCustomAttributes<ExposeFeatureToggleAttribute>())
                {
                    Console.WriteLine($"  {toggle.FeatureToggleId}: \"{toggle.Title}\", category {toggle.Category}, {toggle.CodeReadiness}, {(FeatureToggleSettings.IsEnabled(toggle.FeatureToggleId) ? "on" : "off")}");
                }
                // GetValue(null) works because only static properties are selected.
                foreach (PropertyInfo property in provider.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(property => property.PropertyType == typeof(bool)))
                {
                    Console.WriteLine($"  {provider.Name}.{property.Name} = {property.GetValue(null)}");
                }
            }
        }

        private static void PrintCatalog(CompositionContainer container, string leftOut)
        {
            // Sorted by type name, so the listing does not depend on the order in which the
            // container yields exports.
            ICatalogItemExport[] items = container.GetExportedValues<ICatalogItemExport>().OrderBy(item => item.GetType().Name).ToArray();
            Console.WriteLine();
            Console.WriteLine($"Catalog: {items.Length} items{leftOut}");
            foreach (ICatalogItemExport item in items)
            {
                Type type = item.GetType();
                var identifier = type.GetCustomAttribute<WithHardwareIdentifierMetadataAttribute>();
                var module = type.GetCustomAttribute<WithModuleMetadataAttribute>();
                // Name comes from a public static field of the item's type, not from an instance
                // member.
                Console.WriteLine($"  {type.GetField("Name").GetValue(null)}: {identifier.Vendor} {identifier.Model}, ids {string.Join(" ", identifier.Ids)}");
                Console.WriteLine($"    detection {type.GetCustomAttribute<WithHardwareDetectionMetadataAttribute>().Detection}, slot {module.ConnectorCatalogItemType.Name} (width {module.Width}, offset {module.Offset}), platforms {type.GetCustomAttribute<WithPlatformSupportMetadataAttribute>().Platforms}");

                // A new builder is made for each item, and Root is read only after Build has
                // filled it.
                var builder = new CatalogItemBuilder();
                item.Build(builder);
                BuiltProcess root = builder.Root;
                // Each root value prints as "key value", and the values are joined with commas.
                string values = string.Join(", ", root.Values.Select(value => $"{value.Key} {value.Value}"));
                string connectors = string.Join(", ", root.Connectors.Select(connector => connector.ConnectorCatalogItemType.Name));
                Console.WriteLine($"    root: {root.Kind}, \"{root.Name}\", catalog item {root.CatalogItemName}, accessory {root.AccessoryType?.ToString() ?? "none"}, connector {connectors}, {values}");
            }
        }

        private static void PrintPalette(CompositionContainer container, Assembly plugin, string leftOut)
        {
            // Palette names are resource keys, looked up in the plug-in assembly's localized
            // strings.
            var strings = new ResourceManager(StringsResource, plugin);
            // Each addendum type is paired with its palette attribute once, so the grouping and
            // ordering below reuse that attribute.
            var entries = container.GetExportedValues<ICatalogMetadataAddendum>().Select(addendum => addendum.GetType()).Select(type => (Type: type, Palette: type.GetCustomAttribute<WithPaletteDisplayInfoMetadataAttribute>())).ToArray();
            Console.WriteLine();
            Console.WriteLine($"Palette: {entries.Length} entries{leftOut}");
            // Groups entries by the name of the parent category type. Categories keep the order of
            // their first entry, and entries within a category are sorted by ascending Weight.
            foreach (var category in entries.GroupBy(entry => entry.Palette.ParentCategory.Name))
            {
                Console.WriteLine($"  {category.Key}:");
                foreach (var (type, palette) in category.OrderBy(entry => entry.Palette.Weight))
                {
                    // The described catalog item is the type argument of the
                    // ICatalogMetadataAddendum<T> the addendum implements. Single throws if there
                    // is none or more than one.
                    Type item = type.GetInterfaces().Single(contract => contract.IsGenericType && contract.GetGenericTypeDefinition() == typeof(ICatalogMetadataAddendum<>)).GetGenericArguments()[0];
                    var icons = type.GetCustomAttribute<WithDiagramIconsMetadataAttribute>();
                    var help = type.GetCustomAttribute<WithContextHelpMetadataAttribute>();
                    // Distinct drops repeated paths, so an icon shared by several views is checked
                    // and printed only once.
                    string[] paths = new[] { palette.SmallIconPath, palette.PaletteIconPath, icons.SearchIconPath, icons.PartsViewIconPath, icons.IconViewIconPath }.Distinct().ToArray();
                    Console.WriteLine($"    {palette.Weight:0.00} {strings.GetString(palette.NameKey)} ({palette.NameKey}) for {item.Name}, help {help.Keyword} ({help.Category})");
                    Console.WriteLine($"      icons: {string.Join(", ", paths.Select(path => Path.GetFileName(path) + (HoldsResource(plugin, path) ? " found" : " MISSING")))}");
                }
            }
        }

        // A pack URI "pack://application:,,,/ASSEMBLY;component/PATH" names the resource PATH of ASSEMBLY.
        private static bool HoldsResource(Assembly plugin, string packUri)
        {
            string prefix = "pack://application:,,,/" + plugin.GetName().Name + ";component/";
            // A URI with any other prefix counts as missing. Otherwise, the rest of the URI after
            // the prefix is taken as the manifest resource name. The comparison is ordinal, so
            // case must match.
            return packUri.StartsWith(prefix, StringComparison.Ordinal) && plugin.GetManifestResourceInfo(packUri.Substring(prefix.Length)) != null;
        }

        /// <summary>
        /// Shared by the kinds listing and the required-software listing, so both see the same
        /// kinds in the same name order.
        /// </summary>
        private static IEnumerable<Type> ExportedKinds(CompositionContainer container)
        {
            return container.GetExportedValues<object>(ExportKindAttribute.KindContract).Select(value => value.GetType()).OrderBy(type => type.Name);
        }

        private static void PrintKindsAndSchemas(CompositionContainer container)
        {
            Console.WriteLine();
            Console.WriteLine("Kinds:");
            foreach (Type kind in ExportedKinds(container))
            {
                // DeclaredOnly reads the Name field declared on the kind itself, not one inherited
                // from its base kind.
                Console.WriteLine($"  {kind.Name} (a {kind.BaseType.Name}): {kind.GetField("Name", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).GetValue(null)}");
            }
            Console.WriteLine("Namespace schemas:");
            foreach (NamespaceSchema schema in container.GetExportedValues<NamespaceSchema>())
            {
                Console.WriteLine($"  {schema.NamespaceName}: feature set {schema.FeatureSetName}, version {schema.Version}, oldest compatible {schema.OldestCompatibleVersion}");
            }
            Console.WriteLine("Command content:");
            foreach (PushCommandContent content in container.GetExportedValues<PushCommandContent>())
            {
                Console.WriteLine($"  {content.GetType().Name} bound to {content.GetType().GetCustomAttribute<BindsToKeywordAttribute>().Keyword}");
            }
        }

        private static void PrintRequiredSoftware(CompositionContainer container)
        {
            // A single helper collects the registrations of every service builder, so the per-kind
            // lookups below see all of them.
            var helper = new ProcessServiceBuilderHelper();
            Console.WriteLine();
            Console.WriteLine("Required software:");
            foreach (IProcessServiceBuilder builder in container.GetExportedValues<IProcessServiceBuilder>())
            {
                Console.WriteLine($"  service builder {builder.GetType().Name} for {builder.GetType().GetCustomAttribute<ProcessServiceBuilderAttribute>().NamespaceName}");
                // Every builder runs before any lookup, because GetServices returns only what has
                // already been registered.
                builder.Build(helper);
            }
            foreach (Type kind in ExportedKinds(container))
            {
                // A service matches only if it was registered for exactly this kind type with
                // RequiredSoftwareService itself as the service type. A registration under a
                // subclass type is not found.
                RequiredSoftwareService[] services = helper.GetServices<RequiredSoftwareService>(kind).ToArray();
                Console.WriteLine($"  {kind.Name}: {(services.Length == 0 ? "none registered" : services.Length + " service(s)")}");
                // Each kind is queried for the desktop-hosted platform and then the Linux host,
                // one at a time. Kinds with no services skip this step.
                foreach (PlatformSupportType platform in services.Length == 0 ? Array.Empty<PlatformSupportType>() : new[] { PlatformSupportType.DesktopHosted, PlatformSupportType.LinuxHost })
                {
                    // Merges the packages of all the kind's services. A
                    // SimpleRequiredSoftwareService yields only required packages whose platform
                    // flags include this platform.
                    IEnumerable<string> packages = services.SelectMany(service => service.GetRequiredPackages(platform)).Select(package => $"{package.Name} ({package.DisplayName}) from {package.MinimumRequiredVersion}");
                    Console.WriteLine($"    {platform}: {string.Join(", ", packages)}");
                }
            }
        }
    }
}
