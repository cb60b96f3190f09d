// Stand-in for s2industries.ZUGFeRD (not served): the write options and their builder, written from
// ZugferdService's call InvoiceOptionsBuilder.Create().AutomaticallyCleanInvalidCharacters().Build().
namespace s2industries.ZUGFeRD
{
    public class InvoiceOptions
    {
        /// <summary>Drop characters XML 1.0 cannot carry instead of failing on them.</summary>
        public bool AutomaticallyCleanInvalidCharacters { get; internal set; }
    }

    public class InvoiceOptionsBuilder
    {
        private readonly InvoiceOptions _options = new InvoiceOptions();

        public static InvoiceOptionsBuilder Create() => new InvoiceOptionsBuilder();

        public InvoiceOptionsBuilder AutomaticallyCleanInvalidCharacters()
        {
            _options.AutomaticallyCleanInvalidCharacters = true;
            return this;
        }

        public InvoiceOptions Build() => _options;
    }
}
