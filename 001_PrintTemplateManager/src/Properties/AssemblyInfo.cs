using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PrintTemplateManager.Tests")]
