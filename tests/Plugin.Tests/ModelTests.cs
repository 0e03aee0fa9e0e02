/*
 * Checks the plug-in's model parts with the feature toggle off, which shows they do not depend on
 * it: the four kinds and the namespace schema, the process service builder that attaches
 * required-software services to kinds, and the push command content. Each test composes and
 * disposes its own container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using Xunit;

namespace Plugin.Tests
{
    public class ModelTests
    {
        [Fact]
        public void KindsAreDistinctAndInTheSchemasNamespace()
        {
            using CompositionContainer container = PluginHost.Compose(toggleOn: false);
            NamespaceSchema schema = container.GetExportedValue<NamespaceSchema>();
            // Each exported kind is named by the public static Name field declared on its type,
            // cast to KindName.
            var names = container.GetExportedValues<object>(ExportKindAttribute.KindContract).Select(kind => (KindName)PluginHost.StaticName(kind.GetType())).ToList();

            // Distinct relies on KindName equality, so four exports must yield four different
            // names.
            Assert.Equal(4, names.Distinct().Count());
            Assert.All(names, name => Assert.Equal(schema.NamespaceName, name.NamespaceName));
            Assert.Equal(("HSDIO", new Version(5, 1, 0, 0), new Version(5, 1, 0, 0)), (schema.FeatureSetName, schema.Version, schema.OldestCompatibleVersion));
        }

        [Fact]
        public void OnlyTheDaqmxKindsNeedTheDriverPackages()
        {
            using CompositionContainer container = PluginHost.Compose(toggleOn: false);
            IProcessServiceBuilder builder = container.GetExportedValue<IProcessServiceBuilder>();
            // The helper collects the services that Build registers per kind type, so Build must
            // run before GetServices is queried.
            var helper = new ProcessServiceBuilderHelper();
            builder.Build(helper);
            // Kinds are split by the DAQmxKind name suffix; a lookup returns an empty sequence for
            // a missing key, so the false group is checked only if such kinds exist.
            var kinds = container.GetExportedValues<object>(ExportKindAttribute.KindContract).Select(kind => kind.GetType()).ToLookup(kind => kind.Name.EndsWith("DAQmxKind"));

            Assert.Equal(container.GetExportedValue<NamespaceSchema>().NamespaceName, PluginHost.Attribute<ProcessServiceBuilderAttribute>(builder).NamespaceName);
            Assert.All(kinds[false], kind => Assert.Empty(helper.GetServices<RequiredSoftwareService>(kind)));
            // Exactly two DAQmx kinds; the next two lines take First and Last, which are then
            // these two.
            Assert.Equal(2, kinds[true].Count());
            RequiredSoftwareService service = Assert.Single(helper.GetServices<RequiredSoftwareService>(kinds[true].First()));
            // Assert.Same proves both DAQmx kinds share one service instance, not two equal ones.
            Assert.Same(service, Assert.Single(helper.GetServices<RequiredSoftwareService>(kinds[true].Last())));
            // Sequences compare in order, each package formatted as name, space, minimum version:
            // desktop-hosted expects two packages, Linux host one.
            Assert.Equal(new[] { "ni-hsdio 20.0", "ni-hsdio-runtime-core 19.0" }, service.GetRequiredPackages(PlatformSupportType.DesktopHosted).Select(package => $"{package.Name} {package.MinimumRequiredVersion}"));
            Assert.Equal(new[] { "ni-hsdio 22.5.0" }, service.GetRequiredPackages(PlatformSupportType.LinuxHost).Select(package => $"{package.Name} {package.MinimumRequiredVersion}"));
        }

        /// <summary>
        /// A context with an empty selection that is not a context-menu event, to reach the
        /// content's general path.
        /// </summary>
        private sealed class PlainContext : ICommandPresentationContext
        {
            public IEnumerable<object> Selection { get; } = Array.Empty<object>();
        }

        /// <summary>
        /// An empty view model whose only role is to be recognized by its interface as a system
        /// document.
        /// </summary>
        private sealed class SystemDocument : ISystemDocumentContentViewModel
        {
        }

        [Fact]
        public void CommandContentEndsWithoutErrorOverAnyContext()
        {
            using CompositionContainer container = PluginHost.Compose(toggleOn: false);
            PushCommandContent content = container.GetExportedValue<PushCommandContent>();
            Assert.Equal("StudioWindow", PluginHost.Attribute<BindsToKeywordAttribute>(content).Keyword);

            // Three contexts: the plain one, a context-menu event whose second argument is a plain
            // object, and one whose second argument is a system document; the test passes as long
            // as none of the three calls throws.
            foreach (ICommandPresentationContext context in new ICommandPresentationContext[] { new PlainContext(), new CreateContextMenuRoutedEventArgs(Array.Empty<object>(), new object()), new CreateContextMenuRoutedEventArgs(Array.Empty<object>(), new SystemDocument()) })
            {
                content.CreateContextMenuContent(context, new PlatformVisual());
                content.CreateCommandContentForElement(context);
                content.CreateCommandContentForSelection(context);
            }
        }
    }
}
