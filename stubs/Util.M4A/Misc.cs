// Replaces Util.M4A (the helper library): file filter, extensions, member names, unit
// conversion, run-once pool and the geodetic interface.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;

namespace Util.M4A.AndroidFS.FilenameFilters
{
    public class RegexFilenameFilter : Java.Lang.Object, Java.IO.IFilenameFilter
    {
        public static readonly RegexFilenameFilter EndsWithXml = new RegexFilenameFilter(@"\.xml$");

        readonly Regex _regex;

        public RegexFilenameFilter(string pattern)
        {
            _regex = new Regex(pattern, RegexOptions.IgnoreCase);
        }

        public bool Accept(Java.IO.File dir, string name) => _regex.IsMatch(name);
    }
}

namespace Util.M4A.Extensions
{
    public static class AndroidExtensions
    {
        /// <summary>Deletes a file, or a folder with all it holds.</summary>
        public static bool DeleteRecursive(this Java.IO.File file)
        {
            if (file.IsDirectory)
            {
                foreach (var child in file.ListFiles()) child.DeleteRecursive();
            }
            return file.Delete();
        }

        public static AlertDialog SetButtonImage(this AlertDialog dialog, DialogButtonType buttonType, Drawable image)
        {
            // The Drawable overload of SetCompoundDrawablesWithIntrinsicBounds has an empty body
            // in this stub, so the button shows no image.
            dialog.GetButton((int)buttonType).SetCompoundDrawablesWithIntrinsicBounds(image, null, null, null);
            return dialog;
        }
    }
}

namespace Util.M4A.Diagnostics
{
    public static class Member
    {
        /// <summary>GetName(() => x) returns "x".</summary>
        public static string GetName<T>(Expression<Func<T>> expression) => ((MemberExpression)expression.Body).Member.Name;
    }
}

namespace Util.M4A.MathConverters
{
    public static class ValueConverter
    {
        public static double CentimeterToMeter(double centimeter) => centimeter / 100.0;
    }
}

namespace Util.M4A.Pools
{
    /// <summary>Runs an action only while fewer than max runs are counted for its key.</summary>
    public class DoMaxPool
    {
        readonly Dictionary<Type, int> _counts = new Dictionary<Type, int>();

        public static DoMaxPool Default { get; } = new DoMaxPool();

        public bool Do<TKey>(Action action, int max)
        {
            lock (_counts)
            {
                _counts.TryGetValue(typeof(TKey), out var count);
                if (count >= max) return false;
                _counts[typeof(TKey)] = count + 1;
            }
            action();
            return true;
        }

        public void Release<TKey>()
        {
            lock (_counts)
            {
                _counts.Remove(typeof(TKey));
            }
        }
    }
}

namespace Util.M4A.Geodetic
{
    public interface IGeodetic
    {
        double Lat { get; }

        double Long { get; }
    }
}
