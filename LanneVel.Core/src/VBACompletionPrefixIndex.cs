namespace LanneVel.Core;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Prefix-presence index over every name eligible for identifier completion
/// (built-ins, host functions, constants, enum types/members, and live project symbols/modules).
/// <c>AnyNameStartsWith(prefix)</c> answers whether at least one completable name begins with
/// the prefix (case-insensitive). Which keywords stay completable is a separate predicate
/// (<see cref="IsNonCompletableKeyword"/>).
/// Binary search over a sorted view makes the test O(log n); the project part of the view is
/// rebuilt on a background task the first time it is needed and whenever the cache version
/// changes, so keystrokes never pay the rebuild.
/// </summary>
public sealed class VBACompletionPrefixIndex
{
    private readonly VBACodeCache _cache;
    /// <summary>
    /// Starts empty, so queries before the first rebuild match only static names.
    /// </summary>
    private string[] _dynamicNames = Array.Empty<string>();
    /// <summary>
    /// -1 never equals a cache version, so the first query always starts a build.
    /// </summary>
    private int _builtVersion = -1;
    private int _rebuildInFlight;

    private static readonly Lazy<string[]> _staticNames = new Lazy<string[]>(BuildStaticNames);
    private static readonly Lazy<HashSet<string>> _nonCompletableKeywords = new Lazy<HashSet<string>>(BuildNonCompletableKeywords);

    public VBACompletionPrefixIndex(VBACodeCache cache)
    {
        _cache = cache;
    }

    /// <summary>
    /// Existence test: true iff at least one completable name begins with
    /// <paramref name="prefix"/> (case-insensitive).
    /// </summary>
    public bool AnyNameStartsWith(string prefix)
    {
        if (string.IsNullOrEmpty(prefix))
        {
            return false;
        }

        MaybeStartBackgroundRebuild();
        // Both arrays are searched separately, which skips merging them on every keystroke.
        return HasPrefixMatch(_staticNames.Value, prefix, requireLonger: false)
               || HasPrefixMatch(Volatile.Read(ref _dynamicNames), prefix, requireLonger: false);
    }

    /// <summary>
    /// Existence test: true iff at least one completable name has <paramref name="prefix"/>
    /// as a STRICT PREFIX (i.e. is longer than, and extends, the prefix).
    /// </summary>
    public bool AnyNameExtends(string prefix)
    {
        if (string.IsNullOrEmpty(prefix))
        {
            return false;
        }

        MaybeStartBackgroundRebuild();
        return HasPrefixMatch(_staticNames.Value, prefix, requireLonger: true)
               || HasPrefixMatch(Volatile.Read(ref _dynamicNames), prefix, requireLonger: true);
    }

    /// <summary>
    /// True iff <paramref name="word"/> is one of the keywords exempt from completion
    /// rejection (case-insensitive): single-word catalog statement keywords outside the
    /// suppressed set, plus the structural VBA keywords.
    /// </summary>
    public static bool IsNonCompletableKeyword(string word)
    {
        if (string.IsNullOrEmpty(word))
        {
            return false;
        }

        return _nonCompletableKeywords.Value.Contains(word);
    }

    private void MaybeStartBackgroundRebuild()
    {
        if (_cache == null)
        {
            return;
        }

        // One worker at a time; the worker re-checks the version after each pass.
        if (Volatile.Read(ref _builtVersion) == _cache.Version)
        {
            return;
        }

        // Only the caller that flips the flag from 0 to 1 starts a worker; the others return and
        // use the current snapshot.
        if (Interlocked.CompareExchange(ref _rebuildInFlight, 1, 0) != 0)
        {
            return;
        }

        // Fire and forget: callers keep answering from the older names until the new array is
        // published.
        Task.Run(RebuildLoop);
    }

    private void RebuildLoop()
    {
        try
        {
            int version;
            do
            {
                // Read the version before snapshotting, so a mutation landing mid-rebuild
                // leaves the index stale rather than falsely fresh.
                version = _cache.Version;
                List<string> names = new List<string>();
                foreach (VBASymbolInfo symbol in _cache.GetAllSymbols(includeAddins: true))
                {
                    if (!string.IsNullOrEmpty(symbol.Name))
                    {
                        names.Add(symbol.Name);
                    }
                }

                foreach (VBACodeModule module in _cache.GetAllModules())
                {
                    if (!string.IsNullOrEmpty(module.Name))
                    {
                        names.Add(module.Name);
                    }
                }

                names.Sort(StringComparer.OrdinalIgnoreCase);
                // Publish the array before the version, so a reader that sees the new version
                // never gets the old names; the array is replaced whole and never mutated, so
                // readers need no lock.
                Volatile.Write(ref _dynamicNames, names.ToArray());
                Volatile.Write(ref _builtVersion, version);
            } while (version != _cache.Version);
        }
        finally
        {
            // Clear the flag even if a pass throws, or no later call could ever start a rebuild
            // again.
            Volatile.Write(ref _rebuildInFlight, 0);
        }
    }

    private static string[] BuildStaticNames()
    {
        List<string> names = new List<string>();
        foreach (VBABuiltInFunction fn in VBABuiltInFunctionCatalog.Instance.GetAllFunctions())
        {
            names.Add(fn.Keyword);
        }

        foreach (VBAHostFunction fn in VBAHostFunctionCatalog.Instance.GetAllFunctions())
        {
            names.Add(fn.Keyword);
        }

        foreach (VBAConstant constant in VBAConstantsCatalog.Instance.GetAllConstants())
        {
            names.Add(constant.Name);
        }

        foreach (VBAEnum enumType in VBAEnumsCatalog.Instance.GetAllEnums())
        {
            names.Add(enumType.Name);
            foreach (VBAEnumMember member in enumType.Members)
            {
                names.Add(member.Name);
            }
        }

        // Catalog entries may have empty names, and an empty entry would sort first and match
        // nothing useful.
        names.RemoveAll(string.IsNullOrEmpty);
        // HasPrefixMatch depends on this exact comparer; sorting any other way breaks its binary
        // search.
        names.Sort(StringComparer.OrdinalIgnoreCase);
        return names.ToArray();
    }

    private static HashSet<string> BuildNonCompletableKeywords()
    {
        HashSet<string> suppressed = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Nothing",
            "CreateObject",
            "GetObject",
            "DoEvents",
            "Beep",
            "SendKeys",
            "AppActivate",
            "ChDir",
            "ChDrive",
            "MkDir",
            "RmDir",
            "Kill",
            "FileCopy",
            "SetAttr",
            "Randomize",
            "Load",
            "Unload",
            "Error"
        };

        HashSet<string> keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // Every single-word (no space, no dot) statement keyword from the catalog,
        // except the suppressed ones.
        foreach (VBAStatement statement in VBAStatementsCatalog.Instance.GetAllStatements())
        {
            string keyword = statement.Keyword;
            // Multi-word or dotted statements are skipped because a single typed word can never
            // equal them.
            if (!string.IsNullOrEmpty(keyword)
                && keyword.IndexOfAny(new[] { ' ', '.' }) < 0
                && !suppressed.Contains(keyword))
            {
                keywords.Add(keyword);
            }
        }

        // Structural keywords may not be in the statement catalog, so they are added by hand.
        foreach (string extra in new[]
        {
            "Sub","Function","As","Then","Else","ElseIf","To","Step","In","Each","Until",
            "Wend","Loop","Next","ByRef","ByVal","Optional","ParamArray","Preserve","Is",
            "Like","Not","And","Or","Xor","Eqv","Imp","Mod","Global"
        })
        {
            keywords.Add(extra);
        }

        return keywords;
    }

    /// <summary>
    /// Binary search "first index with name >= prefix", then a linear walk while names
    /// still start with the prefix; a non-matching entry ends the range (names are
    /// OrdinalIgnoreCase-sorted, so all matches share that range — case variants included).
    /// </summary>
    private static bool HasPrefixMatch(string[] sortedNames, string prefix, bool requireLonger)
    {
        if (sortedNames.Length == 0)
        {
            return false;
        }

        StringComparer comparer = StringComparer.OrdinalIgnoreCase;
        int lo = 0;
        int hi = sortedNames.Length;
        while (lo < hi)
        {
            // Written this way so lo + hi cannot overflow on large arrays.
            int mid = lo + ((hi - lo) >> 1);
            if (comparer.Compare(sortedNames[mid], prefix) < 0)
            {
                lo = mid + 1;
            }
            else
            {
                hi = mid;
            }
        }

        // lo is the first name not below the prefix; any match starts there, e.g. names [Abs,
        // Left, LeftB, Len] and prefix "left" give lo = 1.
        for (int i = lo; i < sortedNames.Length; i++)
        {
            string candidate = sortedNames[i];
            if (!candidate.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                // The first non-match ends the sorted range of possible matches, so the walk stops
                // here.
                return false;
            }

            // With requireLonger, an exact match such as "Left" for "left" is skipped and the walk
            // goes on to "LeftB".
            if (!requireLonger || candidate.Length > prefix.Length)
            {
                return true;
            }
        }

        return false;
    }
}
