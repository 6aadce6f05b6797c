/*
 * Hands the generated formatters to MessagePack by type, looking each one up once and caching it
 * per type through a generic static class.
 */
using MessagePack;

namespace TalvoTor.Api.Resolvers
{
    public class GeneratedResolver : global::MessagePack.IFormatterResolver
    {
        /// <summary>
        /// The constructor is private, so this shared instance is the only one.
        /// </summary>
        public static readonly global::MessagePack.IFormatterResolver Instance = new GeneratedResolver();

        private GeneratedResolver()
        {

        }

        public global::MessagePack.Formatters.IMessagePackFormatter<T> GetFormatter<T>()
        {
            return FormatterCache<T>.Formatter;
        }

        private static class FormatterCache<T>
        {
            internal static readonly global::MessagePack.Formatters.IMessagePackFormatter<T> Formatter;

            /// <summary>
            /// Runs once per T on first access; when the helper returns null, Formatter stays null
            /// and GetFormatter returns null for that type.
            /// </summary>
            static FormatterCache()
            {
                var f = GeneratedResolverGetFormatterHelper.GetFormatter(typeof(T));
                if (f != null)
                {
                    Formatter = (MessagePack.Formatters.IMessagePackFormatter<T>)f;
                }
            }
        }
    }
}
