/*
 * Turns a label's source text into styled, clickable Android text and puts it on a TextView. Each
 * of the three public entry points builds a SpannableStringBuilder from the label's attributed
 * text and applies Linkify patterns. It then writes the plain form back to lbl.FormattedText, sets
 * the text and attaches a TouchListener built on the same builder. ReplaceAllTags also caches the
 * tagged and linkified builder per text, color and size, then replaces contact links with avatar
 * images followed by nicks, some of which are fetched later. Images load in the background into
 * placeholder drawables, and when they finish, ForceUpdateSize posts a MaxLines change to the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Text.Util;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Graphics.Drawable;
using FFImageLoading;
using FFImageLoading.Extensions;
using App.Droid.Extensions;
using TelleTix.Controls;
using TelleTix.Core;
using TelleTix.Core.AppScheme;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using Rectangle = Xamarin.Forms.Rectangle;
using View = Android.Views.View;
using Color = Android.Graphics.Color;
using Application = Android.App.Application;
#pragma warning disable CA1416
#pragma warning disable CA1422

namespace TelleTix.Core.Messages
{
    /// <summary>
    /// Holds only static helpers and shared static state (the regexes and the builder cache), so
    /// all views use the same patterns and cache.
    /// </summary>
    public class TelleTixAndroidMarkupParser : AndroidMarkupParser
    {
        /// <summary>
        /// Matches one letter from the listed set, in either case, followed by exactly 12 digits,
        /// with no letter, digit or underscore on either side: "Z123456789012" matches,
        /// "AZ123456789012" does not.
        /// </summary>
        private static readonly Java.Util.Regex.Pattern PursePattern = Java.Util.Regex.Pattern
            .Compile("(?<![\\d\\w])([ZRXGULVKYEBCDHPFTS]\\d{12})(?![\\d\\w])",
                Java.Util.Regex.RegexOptions.CaseInsensitive);

        /// <summary>
        /// Matches exactly 12 digits standing alone; the digits inside a purse such as
        /// "Z123456789012" are not matched, because the letter before them counts as \w.
        /// </summary>
        private static readonly Java.Util.Regex.Pattern WmidPattern = Java.Util.Regex.Pattern
            .Compile("(?<![\\d\\w])(\\d{12})(?![\\d\\w])", Java.Util.Regex.RegexOptions.CaseInsensitive);

        /// <summary>
        /// Used with Matches(), so the whole URL must be this scheme prefix plus exactly 12 digits
        /// for AddAvatars to treat a link as a contact.
        /// </summary>
        private static readonly Java.Util.Regex.Pattern WmidLinkPattern = Java.Util.Regex.Pattern
            .Compile("quaritro://contact/\\d{12}", Java.Util.Regex.RegexOptions.CaseInsensitive);

        /// <summary>
        /// Zero-width space that AddAvatars inserts as the single character an avatar ImageSpan
        /// covers, so the image takes space without adding visible text.
        /// </summary>
        private const string AvatarSpanText = "\u200B";
        /// <summary>
        /// Word joiner placed right after the avatar character so a line break cannot fall between
        /// the avatar and the text that follows it.
        /// </summary>
        private const string WordJoinerText = "\u2060";

        /// <summary>
        /// A single shared hasher instance, used by GetHash to build cache keys.
        /// </summary>
        private static readonly System.Security.Cryptography.MD5 MD5Hasher = System.Security.Cryptography.MD5.Create();

        /// <summary>
        /// Maps a cache key to a tagged and linkified builder from before avatars are added;
        /// entries are stored and read as copies, so later edits to a caller's builder never reach
        /// the cache.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SpannableStringBuilder> SsbCache =
            new ConcurrentDictionary<string, SpannableStringBuilder>();

        /// <summary>
        /// Image span drawn from bottom alignment, with the space it takes fixed by its drawable's
        /// bounds.
        /// </summary>
        private class CenteredImageSpan : ImageSpan
        {
            public CenteredImageSpan(Drawable d) : base(d, SpanAlign.Bottom)
            {
            }

            public override void Draw(Canvas canvas, Java.Lang.ICharSequence text, int start, int end, float x,
                int top, int y, int bottom, Paint paint)
            {
                // Passes baseline and bottom each reduced by 5, which draws the image 5 pixels
                // higher than plain bottom alignment would.
                base.Draw(canvas, text, start, end, x, top, y - 5, bottom - 5, paint);
            }
        }

        /// <summary>
        /// Takes the first four bytes of the MD5 digest of the UTF-8 text as an int; the same text
        /// always gives the same value, which lets it stand in for the text in cache keys.
        /// </summary>
        private static int GetHash(string s)
        {
            return BitConverter.ToInt32(MD5Hasher.ComputeHash(System.Text.Encoding.UTF8.GetBytes(s)), 0);
        }
        
        /// <summary>
        /// Linkify calls TransformUrl with each PursePattern match and uses the returned string as
        /// the URL of the new link.
        /// </summary>
        private class PurseLinkTransformFilter : Java.Lang.Object, Linkify.ITransformFilter
        {
            public static readonly PurseLinkTransformFilter Instance = new PurseLinkTransformFilter();

            public string TransformUrl(Java.Util.Regex.Matcher match, string url)
            {
                // The matched purse text is trimmed and turned into a pay-to link by
                // AppSchemeHelper.
                return AppSchemeHelper.GetPayToLink(url.Trim());
            }
        }

        /// <summary>
        /// Same mechanism for standalone 12-digit matches of WmidPattern.
        /// </summary>
        private class WmidLinkTransformFilter : Java.Lang.Object, Linkify.ITransformFilter
        {
            public static readonly WmidLinkTransformFilter Instance = new WmidLinkTransformFilter();

            public string TransformUrl(Java.Util.Regex.Matcher match, string url)
            {
                // Produces a contact link; AddAvatars later recognises such links when they match
                // WmidLinkPattern.
                return AppSchemeHelper.GetContactLink(url.Trim());
            }
        }

        /// <summary>
        /// Lengths of the two marker strings, each one UTF-16 unit, used for all offset arithmetic
        /// around avatars.
        /// </summary>
        private static readonly int AvatarSpanLength = AvatarSpanText.Length;

        private static readonly int WordJoinerLength = WordJoinerText.Length;

        /// <summary>
        /// Full rendering path for a label. Any exception is swallowed, leaving the TextView with
        /// whatever it showed before.
        /// </summary>
        public static void ReplaceAllTags(TextView tv, ParseableTextLabel lbl, Color linkColor)
        {
            try
            {
                // A null label or null source text leaves the TextView untouched.
                if (lbl?.SourceText == null)
                {
                    return;
                }

                int hash = GetHash(lbl.SourceText.ToString());
                // Key example: hash 12345, white text and size 14.5 give "12345_#FFFFFFFF_14.5";
                // the invariant culture keeps the decimal point the same on every device locale.
                string key = $"{hash}_{lbl.TextColor.ToHex()}_{lbl.FontSize.ToString(CultureInfo.InvariantCulture)}";

                tv.LinksClickable = true;
                tv.SetLinkTextColor(linkColor);

                SpannableStringBuilder ssb;
                if (SsbCache.TryGetValue(key, out var cachedSsb))
                {
                    // Works on a copy because AddAvatars and FixLength edit the builder in place
                    // and must not change the cached entry.
                    ssb = new SpannableStringBuilder(cachedSsb);
                }
                else
                {
                    // Only computed on a cache miss; a null result stops rendering and nothing is
                    // cached.
                    var attr = lbl.SourceText?.MyToAttributed(lbl.Font, lbl.TextColor, tv.Context,
                        tv.Paint.GetFontMetricsInt());
                    if (attr == null)
                    {
                        return;
                    }

                    ssb = new SpannableStringBuilder(attr);
                    // Tag passes run before linkification, so Linkify works on the text as it
                    // stands after them.
                    ReplaceTag<UnderlineSpan>(ssb, "<u>", "</u>", null, false);
                    ReplaceTag<StrikethroughSpan>(ssb, "<s>", "</s>", null, false);
                    ReplaceTag<ItalicSpan>(ssb, "<i>", "</i>", null, false);
                    ReplaceTag<BoldSpan>(ssb, "<b>", "</b>", null, false);
                    ReplaceTag<QuoteSpan3>(ssb, "<q>", "</q>", null, true);

                    // General links first, then purses, then standalone 12-digit numbers, each
                    // with its own transform filter for the last two.
                    Linkify.AddLinks(ssb, LinkPattern, null);
                    Linkify.AddLinks(ssb, PursePattern, null, null, PurseLinkTransformFilter.Instance);
                    Linkify.AddLinks(ssb, WmidPattern, null, null, WmidLinkTransformFilter.Instance);

                    // TryAdd keeps the first entry if another thread stored the same key
                    // meanwhile; a copy is stored so this call's further edits stay out of the
                    // cache.
                    SsbCache.TryAdd(key, new SpannableStringBuilder(ssb));
                }

                // Avatars and nicks are added after caching because they depend on per-contact
                // data that can change between calls.
                AddAvatars(ssb, tv, lbl, true);
                FixLength(tv, ssb);

                // FormattedText receives the plain text of the builder after avatars and
                // FixLength, so it matches what is set on the view.
                lbl.FormattedText = SsbToString(ssb);

                tv.SetText(ssb, TextView.BufferType.Spannable);
                // Touch handling is left to TouchListener over this same builder, and the movement
                // method is cleared.
                var listener = new TouchListener(lbl, ssb);
                tv.SetOnTouchListener(listener);
                tv.MovementMethod = null;
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// Для экрана просмотра алертов. Ссылки где только summary
        /// </summary>
        public static void ReplaceAlertTags(TextView tv, ParseableTextLabel lbl)
        {
            try
            {
                // Alert path: no tag passes, no purse or number links and no caching; only
                // LinkPattern links are added, colored with the inherited LinkColor rather than a
                // caller-supplied one.
                var attr = lbl?.SourceText?.ToAttributed(lbl.Font, lbl.TextColor, tv);
                if (attr == null)
                {
                    return;
                }

                SpannableStringBuilder ssb = new SpannableStringBuilder(attr);

                tv.LinksClickable = true;
                tv.SetLinkTextColor(LinkColor);
                Linkify.AddLinks(ssb, LinkPattern, null);

                lbl.FormattedText = SsbToString(ssb);

                tv.TextFormatted = ssb;
                var listener = new TouchListener(lbl, ssb);
                tv.SetOnTouchListener(listener);
                tv.MovementMethod = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Преобразует в Spannable какие либо ссылки в тегах &lt;a&gt;&lt;/a&gt; и адреса кошелька Z * * * * * * * * * * * *
        /// </summary>
        /// <param name="tv">TextView куда устанавливать результат парсинга</param>
        /// <param name="lbl">Исходный Label</param>
        public static void ReplaceCaldeTorTags(TextView tv, ParseableTextLabel lbl)
        {
            try
            {
                // Same start as the alert path, but this one also sets the text size, handles the
                // DetectEwm markup, runs the tag passes and adds all three link kinds. Nothing is
                // cached here.
                var attr = lbl?.SourceText?.ToAttributed(lbl.Font, lbl.TextColor, tv);
                if (attr == null)
                {
                    return;
                }

                // Size is taken from lbl.FontSize in scaled pixels, so it follows the user's font
                // scale setting.
                tv.SetTextSize(ComplexUnitType.Sp, (float) lbl.FontSize);

                SpannableStringBuilder ssb = new SpannableStringBuilder(attr);
                // DetectEwm runs before the tag passes, so its markup is replaced on the text as
                // first converted.
                DetectEwm(lbl, ssb, tv);

                ReplaceTag<UnderlineSpan>(ssb, "<u>", "</u>", null, false);
                ReplaceTag<StrikethroughSpan>(ssb, "<s>", "</s>", null, false);
                ReplaceTag<ItalicSpan>(ssb, "<i>", "</i>", null, false);
                ReplaceTag<BoldSpan>(ssb, "<b>", "</b>", null, false);
                // Block quotes and list items get the strings "> " and " • " passed to ReplaceTag,
                // unlike the other tags, which pass null.
                ReplaceTag<QuoteSpan>(ssb, "<blockquote>", "</blockquote>", "> ", false);
                ReplaceTag<TextSpan>(ssb, "<li>", "</li>", " • ", false);

                tv.LinksClickable = true;
                tv.SetLinkTextColor(LinkColor);
                Linkify.AddLinks(ssb, LinkPattern, null);
                Linkify.AddLinks(ssb, PursePattern, null, null, PurseLinkTransformFilter.Instance);
                Linkify.AddLinks(ssb, WmidPattern, null, null, WmidLinkTransformFilter.Instance);

                lbl.FormattedText = SsbToString(ssb);

                tv.TextFormatted = ssb;
                var listener = new TouchListener(lbl, ssb);
                tv.SetOnTouchListener(listener);
                tv.MovementMethod = null;
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// Replaces each match of EwmRegex, then each match of EwmARegex, with the parsed text, an
        /// optional image and an optional link. Matches whose data does not parse are left as they
        /// are.
        /// </summary>
        private static void DetectEwm(ParseableTextLabel lbl, SpannableStringBuilder ssb, TextView tv)
        {
            try
            {
                // One size for every image here, derived from the label's font size, so images are
                // square and scale with the text.
                int size = lbl.FontSize.DpToPixels();
                List<Task> loadImageTasks = new List<Task>();

                var html = SsbToString(ssb);
                var matches = TelleTixMessageParser.EwmRegex.Matches(html);
                // Walks matches from last to first, so deleting and inserting at one match never
                // shifts the indices of matches not yet handled.
                for (int i = matches.Count - 1; i >= 0; i--)
                {
                    Match match = matches[i];
                    string content = match.Value;

                    EwmData ewm = EwmData.Parse(content);
                    if (ewm == null)
                    {
                        continue;
                    }

                    int index = match.Index;
                    ssb.Delete(index, index + content.Length);

                    if (!string.IsNullOrEmpty(ewm.Text))
                    {
                        // Text goes in first and the image marker is then inserted before it at
                        // the same index, so the image ends up in front of the text.
                        ssb.Insert(index, ewm.Text);
                    }

                    if (!string.IsNullOrEmpty(ewm.ImageUrl))
                    {
                        ssb.Insert(index, "*");
                        var (span, task) = CreateImageSpan(ewm.ImageUrl, size, ewm.RoundImage);
                        // Example: Text "Pay" with an image yields "*Pay"; the image span covers
                        // only the "*" at [index, index+1).
                        ssb.SetSpan(span, index, index + 1, SpanTypes.InclusiveExclusive);
                        if (task != null)
                        {
                            loadImageTasks.Add(task);
                        }
                    }

                    if (!string.IsNullOrEmpty(ewm.Link))
                    {
                        int textLength = ewm.Text?.Length ?? 0;
                        // The link covers the text plus the image marker when there is one: "*Pay"
                        // gives shift 4, so the link spans [index, index+4), the image included.
                        int shift = string.IsNullOrEmpty(ewm.ImageUrl) ? textLength : textLength + 1;
                        int end = index + shift;

                        URLSpan urlSpan = new URLSpan(ewm.Link);
                        ssb.SetSpan(urlSpan, index, end, SpanTypes.ExclusiveExclusive);
                    }
                }

                // The text is read again after the first pass, because its edits changed every
                // offset EwmARegex would otherwise see.
                html = SsbToString(ssb);
                matches = TelleTixMessageParser.EwmARegex.Matches(html);

                for (int i = matches.Count - 1; i >= 0; i--)
                {
                    Match match = matches[i];
                    string content = match.Value;

                    // Same handling as the first pass, but the match is parsed with ParseA.
                    EwmData ewm = EwmData.ParseA(content);
                    if (ewm == null)
                    {
                        continue;
                    }

                    int index = match.Index;
                    ssb.Delete(index, index + content.Length);

                    if (!string.IsNullOrEmpty(ewm.Text))
                    {
                        ssb.Insert(index, ewm.Text);
                    }

                    if (!string.IsNullOrEmpty(ewm.ImageUrl))
                    {
                        ssb.Insert(index, "*");
                        var (span, task) = CreateImageSpan(ewm.ImageUrl, size, ewm.RoundImage);
                        ssb.SetSpan(span, index, index + 1, SpanTypes.InclusiveExclusive);
                        if (task != null)
                        {
                            loadImageTasks.Add(task);
                        }
                    }

                    if (!string.IsNullOrEmpty(ewm.Link))
                    {
                        int textLength = ewm.Text?.Length ?? 0;
                        int shift = string.IsNullOrEmpty(ewm.ImageUrl) ? textLength : textLength + 1;
                        int end = index + shift;

                        URLSpan urlSpan = new URLSpan(ewm.Link);
                        ssb.SetSpan(urlSpan, index, end, SpanTypes.ExclusiveExclusive);
                    }
                }

                if (loadImageTasks.Count > 0)
                {
                    // Once every image has loaded or failed, the label is asked to re-measure; the
                    // continuation runs whether or not a load failed.
                    Task.WhenAll(loadImageTasks).ContinueWith(_ => { ForceUpdateSize(lbl, tv); });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shifts the recorded start of every pending entry by move, keeping offsets right after an
        /// edit earlier in the text.
        /// </summary>
        private static void MoveStart(List<(int start, string wmid, URLSpan span)> wmids, int move)
        {
            for (int i0 = 0; i0 < wmids.Count; i0++)
            {
                var valueTuple = wmids[i0];
                wmids[i0] = new ValueTuple<int, string, URLSpan>(valueTuple.start + move, valueTuple.wmid,
                    valueTuple.span);
            }
        }

        /// <summary>
        /// Turns every contact link that is the only URL span over its text into an avatar image, a
        /// word joiner, and the 12 digits or a cached nick. The new URLSpan covers all three.
        /// </summary>
        private static void AddAvatars(SpannableStringBuilder ssb, TextView tv, ParseableTextLabel lbl,
            bool addNicks = false)
        {
            int length = ssb.Length();
            var spans = ssb.GetSpans(0, length, URLSpanClass);
            var wmids = new List<(int start, string wmid, URLSpan span)>();
            var ch = Resolver.Resolve<QuaritroUserModel>();
            var tasks = new List<Task>();
            int size = lbl.FontSize.DpToPixels();
            // Spans are handled from last to first; entries already in wmids lie later in the
            // text, so each edit before them is applied to them with MoveStart.
            for (int i = spans.Length - 1; i >= 0; i--)
            {
                var span = spans[i];
                if (span is URLSpan urlSpan)
                {
                    string url = urlSpan.URL;
                    int start = ssb.GetSpanStart(span);
                    int end = ssb.GetSpanEnd(span);
                    // Skips text covered by more than one URL span and any URL that is not exactly
                    // a contact link.
                    if (ssb.GetSpans(start, end, URLSpanClass).Length == 1 && WmidLinkPattern.Matcher(url).Matches())
                    {
                        try
                        {
                            // Example: with the digits at [s, e), inserting the zero-width space
                            // and then the word joiner at s+1 makes newTextCorrection 2 and moves
                            // the digits to [s+2, e+2).
                            ssb.Insert(start, AvatarSpanText);
                            ssb.RemoveSpan(span);
                            // The last 12 characters of the URL are the digits, since
                            // WmidLinkPattern only accepts URLs ending in exactly 12 digits.
                            string wmid = url.Substring(url.Length - 12);
                            var (imageSpan, loadTask) = CreateAvatarSpan(wmid, size);
                            if (loadTask != null)
                            {
                                tasks.Add(loadTask);
                            }

                            ssb.SetSpan(imageSpan, start, start + AvatarSpanLength, SpanTypes.InclusiveExclusive);
                            ssb.Insert(start + AvatarSpanLength, WordJoinerText);
                            URLSpan urlSpan0 = new URLSpan(urlSpan.URL);

                            int newTextCorrection = AvatarSpanLength + WordJoinerLength;

                            // Nicks are only looked up when addNicks is set; otherwise every
                            // matched contact goes on to the later background lookup list.
                            string nick = addNicks ? ch.Correspondents.GetCachedNick(wmid) : null;
                            if (!string.IsNullOrEmpty(nick))
                            {
                                SetNick(ssb, urlSpan0, nick, start + newTextCorrection);

                                // With cached nick "Bob", the shift for later entries is 2 + 3 -
                                // 12 = -7, because 12 digits became 3 characters.
                                newTextCorrection += nick.Length - wmid.Length;
                                MoveStart(wmids, newTextCorrection);
                            }
                            else
                            {
                                ssb.SetSpan(urlSpan0, start, end + newTextCorrection, SpanTypes.InclusiveExclusive);
                                MoveStart(wmids, newTextCorrection);
                                // Only contacts with no cached nick are queued for a background
                                // lookup, with the start of their digits in the edited text.
                                wmids.Add((start + newTextCorrection, wmid, urlSpan0));
                            }
                        }
                        catch (Exception)
                        {
                            // ignore
                        }
                    }
                }
            }

            if (addNicks && wmids.Count > 0)
            {
                // The lookups run off the UI thread; the builder is changed later, only inside
                // tv.Post.
                ThreadPool.QueueUserWorkItem(async s => { await UpdateNicksInText(); });
                async Task UpdateNicksInText()
                {
                    try
                    {
                        var nickTasks = wmids.Select(async x =>
                        {
                            try
                            {
                                var nick = await ch.Correspondents.GetNick(x.wmid).ConfigureAwait(false);
                                return (x.start, nick, x.span);
                            }
                            catch
                            {
                                // A failed lookup yields a default tuple with a null nick, which
                                // the filter below drops.
                                return default;
                            }
                        }).ToList();
                        await Task.WhenAll(nickTasks).ConfigureAwait(false);

                        if (!tv.IsAlive())
                        {
                            return;
                        }

                        tv.Post(() =>
                        {
                            try
                            {
                                if (!tv.IsAlive())
                                {
                                    return;
                                }

                                // Gives up if the view now shows different text, such as after
                                // being reused for another message, because the recorded offsets
                                // belong to this builder.
                                if (tv.TextFormatted?.ToString() != ssb.ToString())
                                {
                                    return;
                                }

                                // Applies nicks from the highest start down, so replacing 12
                                // digits at one spot never moves the starts still to be handled.
                                foreach (var valueTuple in nickTasks.Select(x => x.Result).Where(x => !string.IsNullOrEmpty(x.nick)).OrderByDescending(x => x.start))
                                {
                                    var start = valueTuple.start;
                                    var nick = valueTuple.nick;
                                    var span = valueTuple.span;
                                    SetNick(ssb, span, nick, start);
                                }

                                // After the changes the view is refreshed just as in
                                // ReplaceAllTags: FixLength, FormattedText, the text, a new
                                // TouchListener and a size update.
                                FixLength(tv, ssb);
                                lbl.FormattedText = SsbToString(ssb);
                                tv.SetText(ssb, TextView.BufferType.Spannable);
                                var listener = new TouchListener(lbl, ssb);
                                tv.SetOnTouchListener(listener);
                                ForceUpdateSize(lbl, tv);
                            }
                            catch (Exception e)
                            {
                                Logger.Exception(ssb, e);
                            }
                        });
                    }
                    catch (Exception e)
                    {
                        Logger.Exception(ssb, e);
                    }
                }
            }

            if (tasks.Count > 0)
            {
                // When every avatar image load has settled, the label is asked to re-measure,
                // since the images replaced placeholders.
                Task.WhenAll(tasks).ContinueWith(_ =>
                {
                    ForceUpdateSize(lbl, tv);
                });
            }
        }

        /// <summary>
        /// Posts a MaxLines change to the UI thread; a positive value grows by one on each call,
        /// and anything else becomes 999999.
        /// </summary>
        private static void ForceUpdateSize(ParseableTextLabel lbl, TextView tv)
        {
            try
            {
                // The check is repeated inside the posted action because the view can be gone by
                // the time it runs.
                if (!tv.IsAlive())
                {
                    return;
                }

                tv.Post(() =>
                {
                    if (!tv.IsAlive())
                    {
                        return;
                    }

                    if (lbl.MaxLines > 0)
                    {
                        lbl.MaxLines += 1;
                    }
                    else
                    {
                        lbl.MaxLines = 999999;
                    }
                });
            }
            catch (Exception e)
            {
                Logger.Exception(tv, e);
            }
        }

        /// <summary>
        /// Expects the 12 digits to start at start, with the avatar and word joiner just before
        /// them; the new span covers avatar, joiner and nick.
        /// </summary>
        private static void SetNick(SpannableStringBuilder ssb, URLSpan s, string nick, int start)
        {
            ssb.RemoveSpan(s);
            ssb.Replace(start, start + 12, nick);
            URLSpan urlSpan0 = new URLSpan(s.URL);
            ssb.SetSpan(urlSpan0, start - AvatarSpanLength - WordJoinerLength, start + nick.Length,
                SpanTypes.InclusiveExclusive);
        }

        /// <summary>
        /// Returns at once with a transparent size-by-size placeholder at level 1, so layout
        /// reserves room before the image arrives. The task swaps in the loaded bitmap at level 2.
        /// </summary>
        private static (ImageSpan imageSpan, Task task) CreateImageSpan(string url, int size, bool round = true)
        {
            var colorDw = new ColorDrawable(Color.Transparent);
            LevelListDrawable dw = new LevelListDrawable();
            dw.SetBounds(0, 0, size, size);
            dw.AddLevel(1, 1, colorDw);
            dw.SetLevel(1);

            var t = Task.Run(() => LoadImageToDrawable(url, dw, round));

            return (new CenteredImageSpan(dw), t);
        }

        private static (ImageSpan imageSpan, Task task) CreateAvatarSpan(string wmid, int size, bool round = true)
        {
            try
            {
                // A locally cached avatar file is decoded right away and returned with a null
                // task, so no later re-measure is scheduled for it.
                var cached = TelleTixImageCacheHook.GetAvatar(wmid);
                if (!string.IsNullOrEmpty(cached))
                {
                    var bm = BitmapFactory.DecodeFile(cached);
                    if (bm != null)
                    {
                        var rounded = RoundedBitmapDrawableFactory.Create(Application.Context.Resources, bm);
                        if (round)
                        {
                            rounded.Circular = true;
                        }

                        rounded.SetBounds(0, 0, size, size);

                        return (new CenteredImageSpan(rounded), null);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Exception(wmid, e);
            }

            // Reached when there is no cached file, it cannot be decoded or an exception occurs:
            // the chat icon URL is then loaded in the background.
            return CreateImageSpan(TelleTixMessageParser.GetCorrChatIcon(wmid), size);
        }

        private static async Task LoadImageToDrawable(string url, LevelListDrawable dw, bool round)
        {
            try
            {
                // Loads through the image service, keeping the cached copy for one day, and reads
                // it as a PNG stream.
                var stream = await ImageService.Instance.LoadUrl(url, TimeSpan.FromDays(1))
                    .Delay(0)
                    .AsPNGStreamAsync()
                    .ConfigureAwait(false);
                var bmImg = await BitmapFactory.DecodeStreamAsync(stream).ConfigureAwait(false);
                var rounded = RoundedBitmapDrawableFactory.Create(Application.Context.Resources, bmImg);

                if (round)
                {
                    rounded.Circular = true;
                }

                // Adding level 2 and switching to it replaces the placeholder inside the same
                // drawable already held by the span; on any failure the transparent placeholder
                // stays.
                dw.AddLevel(2, 2, rounded);
                dw.SetLevel(2);
            }
            catch (Exception e)
            {
                Logger.Exception(dw, e);
            }
        }
    }
}
