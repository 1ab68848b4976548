/*
 * Holds one process-wide, case-insensitive registry of VBA host object types (VBA, Access, DAO,
 * ADO, Scripting, Excel, MSXML2, Office), each with its properties and methods, and answers type,
 * member and member-chain queries against it. The lazily built singleton fills two dictionaries
 * once, in its private constructor. One maps type names and a few alias keys to VBAObjectType
 * records. The other maps pre-declared global names such as Err or Debug to those same records.
 * GetObjectType is the hub: GetMember, ContainsObjectType and ResolveMemberChainReturnType all go
 * through it, and when it falls back to a registered provider it writes the provider's answer into
 * the type dictionary. Member chains are walked by feeding each member's ReturnType string back
 * into GetObjectType as the next type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneVel.Core.Properties;

namespace LanneVel.Core
{
    /// <summary>
    /// Static catalog of well-known host object types and their members that
    /// can appear as the *root* of an assignment, method-call, or property-access
    /// statement (e.g. <c>Err.Number = 0</c>, <c>DoCmd.OpenForm …</c>,
    /// <c>Screen.ActiveControl.SetFocus</c>, <c>DBEngine.Errors(0)</c>,
    /// <c>TempVars("X").Value</c>, <c>Me.OpenArgs</c>, <c>Debug.Print …</c>).
    /// </summary>
    /// <remarks>
    /// Scope: Microsoft Access / VBA object model, DAO and ADO (<c>Database</c>,
    /// <c>Recordset</c>, <c>DBEngine</c>, <c>TempVar(s)</c>, <c>ADODB.*</c>),
    /// <c>Collection</c>, <c>Scripting.Dictionary/FileSystemObject</c>,
    /// the Excel object model (<c>Application</c>, <c>Workbook(s)</c>,
    /// <c>Worksheet(s)</c>, <c>Range</c>), MSXML2 <c>XMLHTTP</c>/<c>ServerXMLHTTP</c>,
    /// <c>Office.CommandBar(s)</c>, <c>ErrObject</c>, <c>DebugObject</c>,
    /// <c>DoCmd</c>, <c>WizHook</c>, <c>Screen</c>, <c>TempVar(s)</c>, DAO
    /// <c>Database</c>/<c>Recordset</c>, <c>Form</c>/<c>Report</c>/<c>Control</c>.
    /// <para>
    /// Common global instances (<c>Err</c>, <c>Debug</c>, <c>DoCmd</c>,
    /// <c>Screen</c>, <c>WizHook</c>, <c>DBEngine</c>, <c>TempVars</c>,
    /// <c>Application</c>) are pre-registered in <see cref="_globalInstances"/>.
    /// <see cref="GetGlobalInstanceType(string)"/> returns the type of such a
    /// global by its name.
    /// </para>
    /// </remarks>
    public class VBAObjectMemberCatalog
    {
        /// <summary>
        /// Lazy&lt;T&gt; built from a factory defaults to execution-and-publication mode, so only
        /// one thread runs the private constructor. The whole InitializeTypes pass therefore
        /// happens once, on the first read of Instance, even if several threads read it at the same
        /// moment. Nothing is built before that first read.
        /// </summary>
        private static readonly Lazy<VBAObjectMemberCatalog> _instance =
            new Lazy<VBAObjectMemberCatalog>(() => new VBAObjectMemberCatalog());

        /// <summary>
        /// Every caller shares this one catalog. A provider registered through it, and every entry
        /// that GetObjectType caches from that provider, is seen by all later lookups anywhere in
        /// the process.
        /// </summary>
        public static VBAObjectMemberCatalog Instance => _instance.Value;

        /// <summary>
        /// Object types known by the VBA host. Keys and values are stored in the same
        /// case-insensitive dictionary — the values are the <see cref="VBAObjectType"/>
        /// instances that get handed out by <see cref="GetObjectType"/>.
        /// </summary>
        private readonly Dictionary<string, VBAObjectType> _types;

        /// <summary>
        /// Globals that the VBA host pre-declares (<c>Err</c>, <c>Debug</c>,
        /// <c>DoCmd</c>, <c>Screen</c>, <c>WizHook</c>, <c>DBEngine</c>,
        /// <c>TempVars</c>, <c>Application</c>). Keeps the mapping
        /// <c>name → type</c> separate from the <c>typeName → type</c> mapping
        /// so that <c>GetObjectType("Err")</c> doesn't accidentally resolve to
        /// <c>ErrObject</c> for unrelated declarations.
        /// </summary>
        private readonly Dictionary<string, VBAObjectType> _globalInstances;

        /// <summary>
        /// This is a single slot. RegisterProvider overwrites it, so only the most recently
        /// registered provider is consulted. Passing null turns the fallback off again, because
        /// GetObjectType checks for null before calling it. Nothing sets it during construction, so
        /// lookups made before any registration see only the built-in entries.
        /// </summary>
        private IVBAObjectTypeProvider _externalProvider;

        /// <summary>
        /// The constructor is private, so the only instance is the one the Lazy factory above
        /// creates.
        /// </summary>
        private VBAObjectMemberCatalog()
        {
            // OrdinalIgnoreCase makes every type lookup ignore case, so 'errobject', 'ERROBJECT'
            // and 'ErrObject' all hit the same entry. The comparison uses no culture rules, so
            // results do not change with the current culture.
            _types = new Dictionary<string, VBAObjectType>(StringComparer.OrdinalIgnoreCase);
            // The globals table uses the same comparer, so GetGlobalInstanceType("err") and
            // GetGlobalInstanceType("Err") both yield the ErrObject record.
            _globalInstances = new Dictionary<string, VBAObjectType>(StringComparer.OrdinalIgnoreCase);
            // This call must come after both dictionaries exist, because InitializeTypes writes
            // into both of them.
            InitializeTypes();
        }

        /// <summary>
        /// Registers an external <see cref="IVBAObjectTypeProvider"/> that is
        /// consulted whenever a type name is not found in the built-in catalog.
        /// Provider results are cached in the dictionary so each name is only
        /// queried once.
        /// </summary>
        public void RegisterProvider(IVBAObjectTypeProvider provider)
        {
            // The new provider is used only for later lookup misses. Entries already cached from a
            // previous provider stay in _types, since nothing in the catalog ever removes an
            // entry.
            _externalProvider = provider;
        }

        // -------- Public surface --------

        /// <summary>
        /// Returns the registered <see cref="VBAObjectType"/> for a type name
        /// (case-insensitive). The name is matched directly first; if unknown it
        /// falls through a chain of lookups:
        /// <list type="number">
        /// <item><description>strip a trailing <c>.1</c>/<c>.2</c>/… ProgID version suffix
        /// (e.g. <c>ADODB.Connection.1</c> → <c>ADODB.Connection</c>);</description></item>
        /// <item><description>strip a leading <c>&lt;library&gt;.</c> qualifier and
        /// retry on the bare member name (e.g. <c>Excel.Workbook</c> → <c>Workbook</c>),
        /// so a catalog that registers the bare name still matches references that
        /// carry the library prefix;</description></item>
        /// <item><description>consult any registered <see cref="IVBAObjectTypeProvider"/>
        /// — its result is cached under both the requested name and
        /// <see cref="VBAObjectType.Name"/> so a later lookup by either form is a
        /// single dictionary hit.</description></item>
        /// </list>
        /// Returns <c>null</c> when no registered type matches.
        /// </summary>
        public VBAObjectType GetObjectType(string typeName)
        {
            // Null and empty names end the lookup at once. This also means
            // StripProgIdVersionSuffix is never handed an empty string from here.
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            // This is the fast path. Exact registered names, alias keys such as 'Database' or
            // 'TextBox', and names cached from an earlier provider hit all return here without
            // further work.
            if (_types.TryGetValue(typeName, out var direct))
            {
                return direct;
            }

            // The helper returns the same string instance when there is nothing to strip, as with
            // 'Workbook'. Otherwise it returns a shorter copy: 'ADODB.Connection.1' becomes
            // 'ADODB.Connection', which is then a direct hit on the next line.
            var stripped = StripProgIdVersionSuffix(typeName);

            // The reference check skips a second probe that would only repeat the failed lookup
            // above when nothing was stripped. Only a name that was actually shortened is looked
            // up again.
            if (!ReferenceEquals(stripped, typeName) && _types.TryGetValue(stripped, out var strippedDirect))
            {
                return strippedDirect;
            }

            // Implicit-library fallback: strip the leading "<library>." qualifier and
            // retry on the bare member name. Lets a catalog that registers e.g.
            // <c>Workbook</c> also resolve the qualified form <c>Excel.Workbook</c>.
            var lastDot = stripped.LastIndexOf('.');
            // lastDot >= 0 requires a dot somewhere, and lastDot < Length - 1 rules out a trailing
            // dot, so the bare name is never empty. Example: 'MSXML2.ServerXMLHTTP.6.0' is first
            // cut to 'MSXML2.ServerXMLHTTP'. That is not a key, so the bare name becomes
            // 'ServerXMLHTTP', which is a key.
            if (lastDot >= 0 && lastDot < stripped.Length - 1)
            {
                // Only the text after the last dot is kept, however many qualifiers there are. So
                // 'Excel.Range' resolves to the bare 'Range' entry, and 'Access.TextBox' reaches
                // the Access.Control record through its alias key.
                var bareName = stripped.Substring(lastDot + 1);
                // This step only shortens names and never adds a qualifier. A bare 'Form'
                // therefore does not find the 'Access.Form' entry, and 'Application' does not find
                // 'Excel.Application'.
                if (_types.TryGetValue(bareName, out var bareDirect))
                {
                    return bareDirect;
                }
            }

            // This is reached only after every built-in attempt has missed. The provider receives
            // the caller's original string, not the stripped or bare form, and a true result
            // carrying a null type counts as a miss. A name the provider cannot resolve is not
            // stored, so asking for it again calls the provider again.
            if (_externalProvider != null && _externalProvider.TryResolve(typeName, out var resolved) && resolved != null)
            {
                // Storing the result under the requested spelling turns a repeat of the same
                // lookup into a direct hit on the fast path. Because the dictionary ignores case,
                // other casings of that name hit as well.
                _types[typeName] = resolved; // Cache under requested name
                // Storing it under the type's own Name as well lets member chains, which feed
                // ReturnType strings back in, find the type without calling the provider. Each of
                // the two writes uses the indexer, so it replaces whatever entry already sat under
                // that key.
                _types[resolved.Name] = resolved; // Also cache under canonical name
                return resolved;
            }

            // Callers read null as "unknown". ContainsObjectType turns it into false, and
            // ResolveMemberChainReturnType turns it into a null chain result.
            return null;
        }

        /// <summary>
        /// Strips ProgID version suffixes like <c>.1</c>, <c>.2</c> from type names.
        /// Also handles namespace paths: "http.ServerXmlHttp.1" → "http.ServerXmlHttp".
        /// </summary>
        private static string StripProgIdVersionSuffix(string typeName)
        {
            // length marks the end of the part still kept. Each pass of the loop may move it left
            // past one numeric segment.
            var length = typeName.Length;
            while (true)
            {
                // The search runs backwards from the last kept character, so segments already
                // removed are never looked at again.
                var lastDot = typeName.LastIndexOf('.', length - 1);
                // The loop stops in three cases. There is no dot at all. The only dot is the first
                // character, so '.1' is left as it is. Or the kept part ends with a dot, so 'Foo.'
                // is untouched and no empty segment is ever tested.
                if (lastDot <= 0 || lastDot == length - 1)
                {
                    break;
                }

                // A segment counts as a version only if every one of its characters passes
                // char.IsDigit. A segment such as 'Connection' or '1a' stops the loop.
                var isNumeric = true;
                for (var i = lastDot + 1; i < length; i++)
                {
                    if (!char.IsDigit(typeName[i]))
                    {
                        isNumeric = false;
                        break;
                    }
                }

                // The first non-numeric segment from the right ends the stripping, so digits
                // earlier in a name survive. In 'Lib.2.Type' the last segment 'Type' is not
                // numeric, so nothing is removed.
                if (!isNumeric)
                {
                    break;
                }

                // This drops the dot and its digits, and the loop runs again so stacked suffixes
                // all go. For example, 'X.Y.1.2' loses '.2', then '.1', and yields 'X.Y'.
                length = lastDot;
            }

            // Returning the input instance when nothing was removed lets GetObjectType detect the
            // unchanged case with ReferenceEquals instead of comparing strings.
            return length == typeName.Length ? typeName : typeName.Substring(0, length);
        }

        /// <summary>
        /// Walks a chain of member names from a known catalog root type and returns the
        /// declared return type of the final member.
        /// </summary>
        /// <param name="rootTypeName">
        /// Catalog type name of the receiver before any members are applied. Variables
        /// are resolved by callers; this method only sees the catalog lookup result.
        /// </param>
        /// <param name="memberNames">
        /// Ordered list of member names to apply. Empty list returns
        /// <paramref name="rootTypeName"/> unchanged. A trailing <c>()</c> marks a
        /// call expression.
        /// </param>
        /// <returns>
        /// The <see cref="VBAObjectMember.ReturnType"/> of the final member, or
        /// <c>null</c> when any intermediate root type is unknown or any intermediate
        /// member lacks a return type (so the caller can fall back to parser-classified
        /// types unchanged).
        /// </returns>
        public string ResolveMemberChainReturnType(string rootTypeName, IReadOnlyList<string> memberNames)
        {
            // Without a root there is nothing to look up, so the result is null rather than an
            // empty name.
            if (string.IsNullOrEmpty(rootTypeName))
            {
                return null;
            }

            // A null or empty member list returns the root name exactly as given, without checking
            // whether it is registered.
            if (memberNames == null || memberNames.Count == 0)
            {
                return rootTypeName;
            }

            // Only type names, not VBAObjectType records, are carried from step to step. Every
            // step therefore repeats the full GetObjectType chain, including suffix stripping,
            // bare-name fallback and provider lookup.
            var currentTypeName = rootTypeName;

            foreach (var rawMemberName in memberNames)
            {
                var memberName = rawMemberName;
                // Ordinal EndsWith treats only a literal '()' at the very end as a call marker.
                // 'Clone()' becomes 'Clone' with the call flag set, while a null name leaves the
                // flag false.
                var wasCallExpression = memberName != null && memberName.EndsWith("()", StringComparison.Ordinal);
                if (wasCallExpression)
                {
                    // This removes the two marker characters so that the member lookup sees the
                    // plain name.
                    memberName = memberName.Substring(0, memberName.Length - 2);
                }

                // The type is looked up afresh at each step, and this is where an unregistered
                // return type from the previous step ends the walk. For example, DBEngine.Errors
                // returns 'Object', which has no entry here, so any member after Errors yields
                // null unless a provider knows 'Object'.
                var currentType = GetObjectType(currentTypeName);
                // A null currentType short-circuits to a null member, so an unknown type and an
                // unknown member end the walk the same way.
                var member = currentType?.GetMember(memberName);
                // Members with an empty ReturnType end the chain with null. That includes every
                // DoCmd method and Recordset.MoveNext, so a chain DoCmd then OpenForm gives null,
                // not an empty string.
                if (member == null || string.IsNullOrEmpty(member.ReturnType))
                {
                    return null;
                }

                // The declared return type string becomes the next receiver. For example, Screen
                // then ActiveForm gives 'Access.Form', then RecordsetClone gives 'DAO.Recordset',
                // then EOF gives 'Boolean'.
                currentTypeName = member.ReturnType;

                // A call on a member without declared parameters applies the default
                // `Item` member of the returned type, mirroring VBA's default-member
                // resolution.
                if (wasCallExpression && member.Parameters.Count == 0)
                {
                    // Example: on 'DAO.Recordset', the member 'Clone()' is a Method built with no
                    // Param entries, so its Parameters count is zero. The walk moves to
                    // 'DAO.Recordset' and then through that type's Item, giving 'Variant'. By
                    // contrast, 'Section()' on Access.Form has an Index parameter, so the walk
                    // stays at 'Access.Section'.
                    var defaultMember = GetObjectType(currentTypeName)?.GetMember("Item");
                    // If the returned type is unknown, or has no Item with a return type, the
                    // member's own return type is kept and the chain does not fail.
                    if (defaultMember != null && !string.IsNullOrEmpty(defaultMember.ReturnType))
                    {
                        currentTypeName = defaultMember.ReturnType;
                    }
                }
            }

            // The final name is returned even when the catalog has no entry for it.
            // ADODB.Recordset then Fields yields 'ADODB.Fields', because only the intermediate
            // steps have to resolve.
            return currentTypeName;
        }

        /// <summary>True if the registry knows the given type name.</summary>
        public bool ContainsObjectType(string typeName)
        {
            // This runs the full GetObjectType path. A true result may therefore come from a
            // qualified, versioned or provider-resolved name, and a provider hit is cached as a
            // side effect of the check.
            return GetObjectType(typeName) != null;
        }

        /// <summary>
        /// Returns the object type for a *global instance* such as <c>Err</c>,
        /// <c>Debug</c>, <c>DoCmd</c>, or <c>Screen</c>. Returns <c>null</c> if the
        /// name does not denote a pre-declared global.
        /// </summary>
        public VBAObjectType GetGlobalInstanceType(string name)
        {
            // Null and empty names never denote a global.
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Only the globals table is consulted, with no suffix stripping and no provider
            // fallback. 'Err' gives the ErrObject record, while 'ErrObject' gives null here even
            // though GetObjectType knows that name.
            return _globalInstances.TryGetValue(name, out var type) ? type : null;
        }

        /// <summary>
        /// Returns the member metadata for a given object member (case-insensitive),
        /// or <c>null</c> if not registered.
        /// </summary>
        public VBAObjectMember GetMember(string typeName, string memberName)
        {
            // The type is resolved through GetObjectType first, so qualified, aliased and
            // provider-supplied type names all work. An unknown type gives null before any member
            // lookup happens.
            return GetObjectType(typeName)?.GetMember(memberName);
        }

        /// <summary>
        /// Gets all registered object types, one entry per registered name
        /// (alias entries included).
        /// </summary>
        public IEnumerable<VBAObjectType> GetAllObjectTypes()
        {
            // Aliases and provider caches share the one dictionary, so the same record can appear
            // many times. Access.Control, for example, appears once under its own name and once
            // for each of its 17 control aliases; callers that want distinct types must remove the
            // repeats themselves. The value collection is a live view of the dictionary, so
            // provider results cached later also show up in it.
            return _types.Values;
        }

        private void Add(VBAObjectType type)
        {
            // The type is keyed by its own Name through the indexer, so a second type with the
            // same name replaces the first instead of throwing. Alias keys are not added here;
            // they are written straight into _types inside InitializeTypes.
            _types[type.Name] = type;
        }

        // -------- Helpers that keep the catalog terse --------

        private static VBAFunctionParameter Param(string name, string type, bool optional = false, string defaultValue = "")
        {
            // DefaultValue is kept as VBA source text, such as 'acDefault' or 'True', and is never
            // evaluated. Required parameters keep the empty-string default.
            return new VBAFunctionParameter { Name = name, Type = type, IsOptional = optional, DefaultValue = defaultValue };
        }

        private static VBAObjectMember Property(string name, string returnType, string description, string example = "")
        {
            // This helper sets no Parameters. Even properties that VBA code indexes, such as
            // Worksheet.Rows or DBEngine.Errors, are recorded without parameter entries here.
            return new VBAObjectMember
            {
                Name = name,
                Kind = VBAObjectMemberKind.Property,
                ReturnType = returnType,
                Description = description,
                Example = example
            };
        }

        private static VBAObjectMember Method(string name, string returnType, string description, string example = "", params VBAFunctionParameter[] parameters)
        {
            // The params array becomes a new list, which is empty when no Param arguments are
            // given. That empty list is what lets ResolveMemberChainReturnType treat a call on
            // such a method as a default-member access. An empty returnType leaves the method
            // untyped, and any member chain ends at it.
            return new VBAObjectMember
            {
                Name = name,
                Kind = VBAObjectMemberKind.Method,
                ReturnType = returnType,
                Description = description,
                Example = example,
                Parameters = parameters.ToList()
            };
        }

        private static List<VBAObjectMember> CreateXmlHttpMembers()
        {
            // Each call builds a new list and new member objects, so every type that uses this
            // helper owns its members outright and can extend them without affecting the others.
            var members = new List<VBAObjectMember>();
            // Only Method and Url are required, while Async, User and Password are optional
            // Variants. Like Send and setRequestHeader, Open declares no return type, so a member
            // chain through it resolves to null.
            members.Add(Method(
                "Open",
                "",
                Strings.ObjMember_MSXML2_XMLHTTP_Open_Description,
                "http.Open \"GET\", \"https://example.com/api\", False",
                Param("Method", "String"),
                Param("Url", "String"),
                Param("Async", "Variant", optional: true),
                Param("User", "Variant", optional: true),
                Param("Password", "Variant", optional: true)));
            members.Add(Method(
                "Send",
                "",
                Strings.ObjMember_MSXML2_XMLHTTP_Send_Description,
                "http.Send",
                Param("Body", "Variant", optional: true)));
            members.Add(Method(
                "setRequestHeader",
                "",
                Strings.ObjMember_MSXML2_XMLHTTP_setRequestHeader_Description,
                "http.setRequestHeader \"Content-Type\", \"application/json\"",
                Param("Header", "String"),
                Param("Value", "String")));
            // getResponseHeader and getAllResponseHeaders are the only methods in this list with a
            // declared return type, and both return 'String'.
            members.Add(Method(
                "getResponseHeader",
                "String",
                Strings.ObjMember_MSXML2_XMLHTTP_getResponseHeader_Description,
                "ct = http.getResponseHeader(\"Content-Type\")",
                Param("Header", "String")));
            members.Add(Method(
                "getAllResponseHeaders",
                "String",
                Strings.ObjMember_MSXML2_XMLHTTP_getAllResponseHeaders_Description,
                "headers = http.getAllResponseHeaders"));
            // abort takes no parameters and declares no return type, so it too ends any member
            // chain.
            members.Add(Method(
                "abort",
                "",
                Strings.ObjMember_MSXML2_XMLHTTP_abort_Description,
                "http.abort"));
            // The remaining entries are all properties. readyState and Status are 'Long', and
            // StatusText and responseText are 'String'.
            members.Add(Property(
                "readyState",
                "Long",
                Strings.ObjMember_MSXML2_XMLHTTP_readyState_Description,
                "Do While http.readyState <> 4"));
            members.Add(Property(
                "Status",
                "Long",
                Strings.ObjMember_MSXML2_XMLHTTP_Status_Description,
                "If http.Status = 200 Then ..."));
            members.Add(Property(
                "StatusText",
                "String",
                Strings.ObjMember_MSXML2_XMLHTTP_StatusText_Description,
                "Debug.Print http.StatusText"));
            members.Add(Property(
                "responseText",
                "String",
                Strings.ObjMember_MSXML2_XMLHTTP_responseText_Description,
                "json = http.responseText"));
            // responseXML is typed 'Object' and responseBody 'Variant'. Neither name is registered
            // here, so a chain that continues past them ends with null unless a provider resolves
            // those names.
            members.Add(Property(
                "responseXML",
                "Object",
                Strings.ObjMember_MSXML2_XMLHTTP_responseXML_Description,
                "Set doc = http.responseXML"));
            members.Add(Property(
                "responseBody",
                "Variant",
                Strings.ObjMember_MSXML2_XMLHTTP_responseBody_Description,
                "bytes = http.responseBody"));
            // The list holds twelve members, six methods and six properties. ServerXMLHTTP appends
            // two more to its own copy.
            return members;
        }

        // -------- The catalog itself --------

        private void InitializeTypes()
        {
            // ErrObject ------------------------------------------------------
            var errObject = new VBAObjectType
            {
                Name = "ErrObject",
                Description = Strings.ObjType_ErrObject_Description,
                Library = "VBA",
                Members = new List<VBAObjectMember>
                {
                    Property("Number", "Long", Strings.ObjMember_ErrObject_Number_Description, "If Err.Number <> 0 Then MsgBox Err.Number"),
                    Property("Description", "String", Strings.ObjMember_ErrObject_Description_Description, "MsgBox Err.Description"),
                    Property("Source", "String", Strings.ObjMember_ErrObject_Source_Description, "MsgBox Err.Source"),
                    Property("HelpFile", "String", Strings.ObjMember_ErrObject_HelpFile_Description),
                    Property("HelpContext", "Long", Strings.ObjMember_ErrObject_HelpContext_Description),
                    Property("LastDllError", "Long", Strings.ObjMember_ErrObject_LastDllError_Description, "Debug.Print Err.LastDllError"),
                    Method("Raise", "", Strings.ObjMember_ErrObject_Raise_Description,
                        "Err.Raise Number:=vbObjectError + 513, Description:=\"Custom error\"",
                        Param("Number", "Long"),
                        Param("Source", "Variant", optional: true),
                        Param("Description", "Variant", optional: true),
                        Param("HelpFile", "Variant", optional: true),
                        Param("HelpContext", "Variant", optional: true)),
                    Method("Clear", "", Strings.ObjMember_ErrObject_Clear_Description, "Err.Clear")
                }
            };
            // Descriptions are read from the Strings resource class while the catalog is built and
            // stored on each record. Add registers ErrObject under its Name. The local variable is
            // kept so the same record can also be bound to its global name just below. Raise
            // requires only Number; its other four parameters are optional.
            Add(errObject);
            // The global name differs from the type name. 'Err' resolves only through
            // GetGlobalInstanceType, and 'ErrObject' only through GetObjectType.
            _globalInstances["Err"] = errObject;

            // DebugObject ----------------------------------------------------
            var debugObject = new VBAObjectType
            {
                Name = "DebugObject",
                Description = Strings.ObjType_DebugObject_Description,
                Library = "VBA",
                Members = new List<VBAObjectMember>
                {
                    Method("Print", "", Strings.ObjMember_DebugObject_Print_Description,
                        "Debug.Print \"Value: \"; x",
                        Param("OutputList", "Variant", optional: true)),
                    Method("Assert", "", Strings.ObjMember_DebugObject_Assert_Description,
                        "Debug.Assert x > 0",
                        Param("BooleanExpression", "Boolean"))
                }
            };
            // DebugObject has two methods, and neither declares a return type, so no member chain
            // continues past Debug.Print or Debug.Assert.
            Add(debugObject);
            // This binds the same record as the DebugObject type entry to the short global name
            // 'Debug'.
            _globalInstances["Debug"] = debugObject;

            // DoCmd ----------------------------------------------------------
            var doCmd = new VBAObjectType
            {
                Name = "DoCmd",
                Description = Strings.ObjType_DoCmd_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Method("ApplyFilter", "", Strings.ObjMember_DoCmd_ApplyFilter_Description, "DoCmd.ApplyFilter , \"Country = 'DE'\"",
                        Param("FilterName", "Variant", optional: true),
                        Param("WhereCondition", "Variant", optional: true),
                        Param("ControlName", "Variant", optional: true)),
                    Method("Beep", "", Strings.ObjMember_DoCmd_Beep_Description, "DoCmd.Beep"),
                    Method("CancelEvent", "", Strings.ObjMember_DoCmd_CancelEvent_Description, "If Not IsValid Then DoCmd.CancelEvent"),
                    Method("Close", "", Strings.ObjMember_DoCmd_Close_Description, "DoCmd.Close acForm, \"frmCustomers\", acSaveNo",
                        Param("ObjectType", "AcObjectType", optional: true, defaultValue: "acDefault"),
                        Param("ObjectName", "Variant", optional: true),
                        Param("Save", "AcCloseSave", optional: true, defaultValue: "acSavePrompt")),
                    Method("CopyObject", "", Strings.ObjMember_DoCmd_CopyObject_Description, "DoCmd.CopyObject , \"tblBackup\", acTable, \"tblData\"",
                        Param("DestinationDatabase", "Variant", optional: true),
                        Param("NewName", "Variant", optional: true),
                        Param("SourceObjectType", "AcObjectType", optional: true, defaultValue: "acDefault"),
                        Param("SourceObjectName", "Variant", optional: true)),
                    Method("DeleteObject", "", Strings.ObjMember_DoCmd_DeleteObject_Description, "DoCmd.DeleteObject acTable, \"tblTemp\"",
                        Param("ObjectType", "AcObjectType", optional: true, defaultValue: "acDefault"),
                        Param("ObjectName", "Variant", optional: true)),
                    Method("Echo", "", Strings.ObjMember_DoCmd_Echo_Description, "DoCmd.Echo False, \"Processing…\"\n' …\nDoCmd.Echo True",
                        Param("EchoOn", "Boolean"),
                        Param("StatusBarText", "Variant", optional: true)),
                    Method("FindNext", "", Strings.ObjMember_DoCmd_FindNext_Description, "DoCmd.FindNext"),
                    Method("FindRecord", "", Strings.ObjMember_DoCmd_FindRecord_Description, "DoCmd.FindRecord \"Smith\", acEntire, , acSearchAll",
                        Param("FindWhat", "Variant"),
                        Param("Match", "AcFindMatch", optional: true, defaultValue: "acEntire"),
                        Param("MatchCase", "Boolean", optional: true, defaultValue: "False"),
                        Param("Search", "AcSearchDirection", optional: true, defaultValue: "acSearchAll"),
                        Param("SearchAsFormatted", "Boolean", optional: true, defaultValue: "False"),
                        Param("OnlyCurrentField", "AcFindField", optional: true, defaultValue: "acCurrent"),
                        Param("FindFirst", "Boolean", optional: true, defaultValue: "True")),
                    Method("GoToControl", "", Strings.ObjMember_DoCmd_GoToControl_Description, "DoCmd.GoToControl \"txtName\"",
                        Param("ControlName", "String")),
                    Method("GoToRecord", "", Strings.ObjMember_DoCmd_GoToRecord_Description, "DoCmd.GoToRecord , , acNewRec",
                        Param("ObjectType", "AcDataObjectType", optional: true, defaultValue: "acActiveDataObject"),
                        Param("ObjectName", "Variant", optional: true),
                        Param("Record", "AcRecord", optional: true, defaultValue: "acNext"),
                        Param("Offset", "Variant", optional: true)),
                    Method("Hourglass", "", Strings.ObjMember_DoCmd_Hourglass_Description, "DoCmd.Hourglass True\n' … long running code …\nDoCmd.Hourglass False",
                        Param("HourglassOn", "Boolean")),
                    Method("Maximize", "", Strings.ObjMember_DoCmd_Maximize_Description, "DoCmd.Maximize"),
                    Method("Minimize", "", Strings.ObjMember_DoCmd_Minimize_Description, "DoCmd.Minimize"),
                    Method("OpenForm", "", Strings.ObjMember_DoCmd_OpenForm_Description, "DoCmd.OpenForm \"frmCustomers\", acNormal, , \"CustomerID = 1\"",
                        Param("FormName", "Variant"),
                        Param("View", "AcFormView", optional: true, defaultValue: "acNormal"),
                        Param("FilterName", "Variant", optional: true),
                        Param("WhereCondition", "Variant", optional: true),
                        Param("DataMode", "AcFormOpenDataMode", optional: true, defaultValue: "acFormPropertySettings"),
                        Param("WindowMode", "AcWindowMode", optional: true, defaultValue: "acWindowNormal"),
                        Param("OpenArgs", "Variant", optional: true)),
                    Method("OpenQuery", "", Strings.ObjMember_DoCmd_OpenQuery_Description, "DoCmd.OpenQuery \"qryOrders\"",
                        Param("QueryName", "Variant"),
                        Param("View", "AcView", optional: true, defaultValue: "acViewNormal"),
                        Param("DataMode", "AcOpenDataMode", optional: true, defaultValue: "acEdit")),
                    Method("OpenReport", "", Strings.ObjMember_DoCmd_OpenReport_Description, "DoCmd.OpenReport \"rptSales\", acViewPreview, , \"Year = 2025\"",
                        Param("ReportName", "Variant"),
                        Param("View", "AcView", optional: true, defaultValue: "acViewNormal"),
                        Param("FilterName", "Variant", optional: true),
                        Param("WhereCondition", "Variant", optional: true),
                        Param("WindowMode", "AcWindowMode", optional: true, defaultValue: "acWindowNormal"),
                        Param("OpenArgs", "Variant", optional: true)),
                    Method("OpenTable", "", Strings.ObjMember_DoCmd_OpenTable_Description, "DoCmd.OpenTable \"tblCustomers\", acViewNormal, acReadOnly",
                        Param("TableName", "Variant"),
                        Param("View", "AcView", optional: true, defaultValue: "acViewNormal"),
                        Param("DataMode", "AcOpenDataMode", optional: true, defaultValue: "acEdit")),
                    Method("OutputTo", "", Strings.ObjMember_DoCmd_OutputTo_Description, "DoCmd.OutputTo acOutputReport, \"rptSales\", acFormatPDF, \"C:\\sales.pdf\"",
                        Param("ObjectType", "AcOutputObjectType"),
                        Param("ObjectName", "Variant", optional: true),
                        Param("OutputFormat", "Variant", optional: true),
                        Param("OutputFile", "Variant", optional: true),
                        Param("AutoStart", "Variant", optional: true),
                        Param("TemplateFile", "Variant", optional: true)),
                    Method("Quit", "", Strings.ObjMember_DoCmd_Quit_Description, "DoCmd.Quit acQuitSaveAll",
                        Param("Options", "AcQuitOption", optional: true, defaultValue: "acQuitSaveAll")),
                    Method("RepaintObject", "", Strings.ObjMember_DoCmd_RepaintObject_Description, "DoCmd.RepaintObject acForm, \"frmMain\"",
                        Param("ObjectType", "AcObjectType", optional: true, defaultValue: "acDefault"),
                        Param("ObjectName", "Variant", optional: true)),
                    Method("Requery", "", Strings.ObjMember_DoCmd_Requery_Description, "DoCmd.Requery \"lstOrders\"",
                        Param("ControlName", "Variant", optional: true)),
                    Method("Restore", "", Strings.ObjMember_DoCmd_Restore_Description, "DoCmd.Restore"),
                    Method("RunCommand", "", Strings.ObjMember_DoCmd_RunCommand_Description, "DoCmd.RunCommand acCmdSaveRecord",
                        Param("Command", "AcCommand")),
                    Method("RunMacro", "", Strings.ObjMember_DoCmd_RunMacro_Description, "DoCmd.RunMacro \"mcrImport\"",
                        Param("MacroName", "Variant"),
                        Param("RepeatCount", "Variant", optional: true),
                        Param("RepeatExpression", "Variant", optional: true)),
                    Method("RunSQL", "", Strings.ObjMember_DoCmd_RunSQL_Description, "DoCmd.RunSQL \"DELETE FROM tblTempLog\"",
                        Param("SQLStatement", "Variant"),
                        Param("UseTransaction", "Variant", optional: true)),
                    Method("SelectObject", "", Strings.ObjMember_DoCmd_SelectObject_Description, "DoCmd.SelectObject acForm, \"frmMain\"",
                        Param("ObjectType", "AcObjectType"),
                        Param("ObjectName", "Variant", optional: true),
                        Param("InDatabaseWindow", "Variant", optional: true)),
                    Method("SendObject", "", Strings.ObjMember_DoCmd_SendObject_Description, "DoCmd.SendObject acSendReport, \"rptSales\", acFormatPDF, \"boss@company.example\", , , \"Sales\", \"See attachment\"",
                        Param("ObjectType", "AcSendObjectType", optional: true, defaultValue: "acSendNoObject"),
                        Param("ObjectName", "Variant", optional: true),
                        Param("OutputFormat", "Variant", optional: true),
                        Param("To", "Variant", optional: true),
                        Param("Cc", "Variant", optional: true),
                        Param("Bcc", "Variant", optional: true),
                        Param("Subject", "Variant", optional: true),
                        Param("MessageText", "Variant", optional: true),
                        Param("EditMessage", "Variant", optional: true),
                        Param("TemplateFile", "Variant", optional: true)),
                    Method("SetWarnings", "", Strings.ObjMember_DoCmd_SetWarnings_Description, "DoCmd.SetWarnings False\nDoCmd.RunSQL \"UPDATE …\"\nDoCmd.SetWarnings True",
                        Param("WarningsOn", "Boolean")),
                    Method("ShowAllRecords", "", Strings.ObjMember_DoCmd_ShowAllRecords_Description, "DoCmd.ShowAllRecords"),
                    Method("TransferDatabase", "", Strings.ObjMember_DoCmd_TransferDatabase_Description, "DoCmd.TransferDatabase acImport, \"Microsoft Access\", \"C:\\other.accdb\", acTable, \"tblSrc\", \"tblDest\"",
                        Param("TransferType", "AcDataTransferType", optional: true, defaultValue: "acImport"),
                        Param("DatabaseType", "Variant", optional: true),
                        Param("DatabaseName", "Variant", optional: true),
                        Param("ObjectType", "AcObjectType", optional: true, defaultValue: "acTable"),
                        Param("Source", "Variant", optional: true),
                        Param("Destination", "Variant", optional: true),
                        Param("StructureOnly", "Variant", optional: true),
                        Param("StoreLogin", "Variant", optional: true)),
                    Method("TransferSpreadsheet", "", Strings.ObjMember_DoCmd_TransferSpreadsheet_Description, "DoCmd.TransferSpreadsheet acImport, acSpreadsheetTypeExcel12Xml, \"tblData\", \"C:\\data.xlsx\", True",
                        Param("TransferType", "AcDataTransferType", optional: true, defaultValue: "acImport"),
                        Param("SpreadsheetType", "AcSpreadSheetType", optional: true, defaultValue: "acSpreadsheetTypeExcel12Xml"),
                        Param("TableName", "Variant", optional: true),
                        Param("FileName", "Variant", optional: true),
                        Param("HasFieldNames", "Variant", optional: true),
                        Param("Range", "Variant", optional: true)),
                    Method("TransferText", "", Strings.ObjMember_DoCmd_TransferText_Description, "DoCmd.TransferText acImportDelim, , \"tblData\", \"C:\\data.csv\", True",
                        Param("TransferType", "AcTextTransferType", optional: true, defaultValue: "acImportDelim"),
                        Param("SpecificationName", "Variant", optional: true),
                        Param("TableName", "Variant", optional: true),
                        Param("FileName", "Variant", optional: true),
                        Param("HasFieldNames", "Variant", optional: true),
                        Param("HTMLTableName", "Variant", optional: true),
                        Param("CodePage", "Variant", optional: true))
                }
            };
            // No DoCmd method declares a return type. The entry therefore supplies member and
            // parameter data, while any member chain through DoCmd resolves to null. Optional
            // parameters carry their defaults as text; Close, for example, defaults ObjectType to
            // 'acDefault' and Save to 'acSavePrompt'.
            Add(doCmd);
            // Here the type name and the global name are the same string. 'DoCmd' is therefore
            // found by both GetObjectType and GetGlobalInstanceType, and both return this one
            // record.
            _globalInstances["DoCmd"] = doCmd;

            // Screen ---------------------------------------------------------
            var screen = new VBAObjectType
            {
                Name = "Screen",
                Description = Strings.ObjType_Screen_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Property("ActiveControl", "Access.Control", Strings.ObjMember_Screen_ActiveControl_Description, "Debug.Print Screen.ActiveControl.Name"),
                    Property("ActiveForm", "Access.Form", Strings.ObjMember_Screen_ActiveForm_Description, "Screen.ActiveForm.Refresh"),
                    Property("ActiveReport", "Access.Report", Strings.ObjMember_Screen_ActiveReport_Description, "Debug.Print Screen.ActiveReport.Name"),
                    Property("ActiveDatasheet", "Access.Form", Strings.ObjMember_Screen_ActiveDatasheet_Description, "Debug.Print Screen.ActiveDatasheet.Name"),
                    Property("PreviousControl", "Access.Control", Strings.ObjMember_Screen_PreviousControl_Description, "Screen.PreviousControl.SetFocus"),
                    Property("MousePointer", "Integer", Strings.ObjMember_Screen_MousePointer_Description, "Screen.MousePointer = 11 ' Hourglass")
                }
            };
            // Screen's properties lead into the Access form model. ActiveControl and
            // PreviousControl lead to 'Access.Control', ActiveForm and ActiveDatasheet to
            // 'Access.Form', and ActiveReport to 'Access.Report'. Those types are registered
            // further down, but the order inside InitializeTypes does not matter, because return
            // types are plain strings resolved only at lookup time.
            Add(screen);
            // As with DoCmd, the global and the type share the name 'Screen'. MousePointer ends
            // chains at 'Integer', which has no entry here.
            _globalInstances["Screen"] = screen;

            // WizHook --------------------------------------------------------
            var wizHook = new VBAObjectType
            {
                Name = "WizHook",
                Description = Strings.ObjType_WizHook_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Property("Key", "Long", Strings.ObjMember_WizHook_Key_Description, "WizHook.Key = 51488399")
                }
            };
            // Key, typed 'Long', is the only member registered for WizHook.
            Add(wizHook);
            // The global is registered under the same name as its type.
            _globalInstances["WizHook"] = wizHook;

            // DBEngine -------------------------------------------------------
            var dbEngine = new VBAObjectType
            {
                Name = "DBEngine",
                Description = Strings.ObjType_DBEngine_Description,
                Library = "DAO",
                Members = new List<VBAObjectMember>
                {
                    Property("Errors", "Object", Strings.ObjMember_DBEngine_Errors_Description, "Debug.Print DBEngine.Errors(0).Description"),
                    Property("Workspaces", "Object", Strings.ObjMember_DBEngine_Workspaces_Description),
                    Property("Version", "String", Strings.ObjMember_DBEngine_Version_Description),
                    Property("IniPath", "String", Strings.ObjMember_DBEngine_IniPath_Description),
                    Property("SystemDB", "String", Strings.ObjMember_DBEngine_SystemDB_Description)
                }
            };
            // Errors and Workspaces are typed 'Object', which has no entry here, so
            // ResolveMemberChainReturnType cannot follow DBEngine.Errors(0).Description past
            // Errors. Version, IniPath and SystemDB end chains at 'String'.
            Add(dbEngine);
            // Like Screen and DoCmd, DBEngine is reachable both as a type and as a global under
            // one name.
            _globalInstances["DBEngine"] = dbEngine;

            // TempVar / TempVars ---------------------------------------------
            var tempVar = new VBAObjectType
            {
                Name = "TempVar",
                Description = Strings.ObjType_TempVar_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Property("Value", "Variant", Strings.ObjMember_TempVar_Value_Description, "x = TempVars(\"UserID\").Value"),
                    Property("Name", "String", Strings.ObjMember_TempVar_Name_Description)
                }
            };
            // TempVar is registered as a type only, with no global. It is reached by name or as
            // the return type of TempVars.Item.
            Add(tempVar);

            // Item is a Method with an Index parameter and returns 'TempVar', so the chain
            // TempVars, Item, Value resolves to 'Variant'. Because Item has a parameter, a
            // trailing '()' on it triggers no further default-member step. Add, Remove and
            // RemoveAll declare no return type.
            var tempVars = new VBAObjectType
            {
                Name = "TempVars",
                Description = Strings.ObjType_TempVars_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Method("Add", "", Strings.ObjMember_TempVars_Add_Description, "TempVars.Add \"UserID\", 42",
                        Param("Name", "String"),
                        Param("Value", "Variant")),
                    Method("Remove", "", Strings.ObjMember_TempVars_Remove_Description, "TempVars.Remove \"UserID\"",
                        Param("Name", "String")),
                    Method("RemoveAll", "", Strings.ObjMember_TempVars_RemoveAll_Description, "TempVars.RemoveAll"),
                    Property("Count", "Long", Strings.ObjMember_TempVars_Count_Description, "n = TempVars.Count"),
                    Method("Item", "TempVar", Strings.ObjMember_TempVars_Item_Description, "x = TempVars(\"UserID\").Value  '  or TempVars!UserID",
                        Param("Index", "Variant"))
                }
            };
            Add(tempVars);
            // The TempVars global and type share one name and one record.
            _globalInstances["TempVars"] = tempVars;

            // Forms & Reports (accessible as Me.* inside form/report code) ---
            var accessForm = new VBAObjectType
            {
                Name = "Access.Form",
                Description = Strings.ObjType_Access_Form_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Property("OpenArgs", "Variant", Strings.ObjMember_Access_Form_OpenArgs_Description, "MsgBox Me.OpenArgs"),
                    Property("Dirty", "Boolean", Strings.ObjMember_Access_Form_Dirty_Description, "If Me.Dirty Then Me.Dirty = False"),
                    Property("Form", "Access.Form", Strings.ObjMember_Access_Form_Form_Description, "Me.Form.Dirty = False"),
                    Property("hWnd", "Long", Strings.ObjMember_Access_Form_hWnd_Description, "apiCall Me.hWnd"),
                    Property("RecordsetClone", "DAO.Recordset", Strings.ObjMember_Access_Form_RecordsetClone_Description, "Me.RecordsetClone.MoveFirst"),
                    Property("Recordset", "DAO.Recordset", Strings.ObjMember_Access_Form_Recordset_Description, "Me.Recordset.MoveNext"),
                    Method("Section", "Access.Section", Strings.ObjMember_Access_Form_Section_Description, "Me.Section(acDetail).Visible = False", Param("Index", "Variant"))
                }
            };
            // Form returns 'Access.Form', so Me.Form.Form still resolves to the form entry.
            // Recordset and RecordsetClone lead into the DAO.Recordset entry, and Section, which
            // needs an Index, leads into Access.Section. The form has no global; 'Me' is not
            // registered in either table.
            Add(accessForm);

            var accessReport = new VBAObjectType
            {
                Name = "Access.Report",
                Description = Strings.ObjType_Access_Report_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Property("OpenArgs", "Variant", Strings.ObjMember_Access_Report_OpenArgs_Description, "MsgBox Me.OpenArgs"),
                    Property("Report", "Access.Report", Strings.ObjMember_Access_Report_Report_Description, "Me.Report.Caption = \"x\""),
                    Property("hWnd", "Long", Strings.ObjMember_Access_Report_hWnd_Description, "apiCall Me.hWnd"),
                    Method("Section", "Access.Section", Strings.ObjMember_Access_Report_Section_Description, "Me.Section(acPageHeader).Visible = False", Param("Index", "Variant"))
                }
            };
            // Access.Report mirrors the form entry with fewer members. Report returns
            // 'Access.Report', and Section returns the same 'Access.Section' type used by forms.
            Add(accessReport);

            var accessSection = new VBAObjectType
            {
                Name = "Access.Section",
                Description = Strings.ObjType_AccessSection_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Property("Visible", "Boolean", Strings.ObjMember_AccessSection_Visible_Description),
                    Property("Height", "Long", Strings.ObjMember_AccessSection_Height_Description),
                    Property("BackColor", "Long", Strings.ObjMember_AccessSection_BackColor_Description),
                    Property("CanGrow", "Boolean", Strings.ObjMember_AccessSection_CanGrow_Description),
                    Property("CanShrink", "Boolean", Strings.ObjMember_AccessSection_CanShrink_Description),
                    Property("Name", "String", Strings.ObjMember_AccessSection_Name_Description)
                }
            };
            // Access.Section has no global and no alias, so it is reachable only by its full name
            // or as the return type of Form.Section and Report.Section. All its members are plain
            // properties ending at 'Boolean', 'Long' or 'String'.
            Add(accessSection);

            // DAO.Database ---------------------------------------------------
            var database = new VBAObjectType
            {
                Name = "DAO.Database",
                Description = Strings.ObjType_DaoDatabase_Description,
                Library = "DAO",
                Members = new List<VBAObjectMember>
                {
                    Method("OpenRecordset", "DAO.Recordset", Strings.ObjMember_DaoDatabase_OpenRecordset_Description, "Set rst = db.OpenRecordset(\"SELECT * FROM tblCustomers\")",
                        Param("Name", "String"),
                        Param("Type", "Variant", optional: true),
                        Param("Options", "Variant", optional: true)),
                    Method("Execute", "", Strings.ObjMember_DaoDatabase_Execute_Description, "db.Execute \"DELETE FROM tblTempLog\"",
                        Param("Query", "String"),
                        Param("Options", "Variant", optional: true)),
                    Property("Name", "String", Strings.ObjMember_DaoDatabase_Name_Description),
                    Property("Version", "String", Strings.ObjMember_DaoDatabase_Version_Description),
                    Method("Close", "", Strings.ObjMember_DaoDatabase_Close_Description, "db.Close")
                }
            };
            // Add registers the database under 'DAO.Database'. OpenRecordset returns
            // 'DAO.Recordset', so a chain Database, OpenRecordset, EOF resolves to 'Boolean';
            // Execute and Close declare no return type.
            Add(database);
            // This extra key points the unqualified spelling at the same record. Without it
            // 'Database' would miss, because the bare-name fallback only removes qualifiers and
            // never adds one.
            _types["Database"] = database;

            // DAO.Recordset --------------------------------------------------
            var recordset = new VBAObjectType
            {
                Name = "DAO.Recordset",
                Description = Strings.ObjType_DaoRecordset_Description,
                Library = "DAO",
                Members = new List<VBAObjectMember>
                {
                    Method("MoveFirst", "", Strings.ObjMember_DaoRecordset_MoveFirst_Description, "rst.MoveFirst"),
                    Method("MoveNext", "", Strings.ObjMember_DaoRecordset_MoveNext_Description, "rst.MoveNext"),
                    Method("MovePrevious", "", Strings.ObjMember_DaoRecordset_MovePrevious_Description, "rst.MovePrevious"),
                    Method("MoveLast", "", Strings.ObjMember_DaoRecordset_MoveLast_Description, "rst.MoveLast"),
                    Method("FindFirst", "", Strings.ObjMember_DaoRecordset_FindFirst_Description, "rst.FindFirst \"ID = 1\"",
                        Param("Criteria", "String")),
                    Method("FindNext", "", Strings.ObjMember_DaoRecordset_FindNext_Description, "rst.FindNext \"ID = 1\"",
                        Param("Criteria", "String")),
                    Method("AddNew", "", Strings.ObjMember_DaoRecordset_AddNew_Description, "rst.AddNew"),
                    Method("Edit", "", Strings.ObjMember_DaoRecordset_Edit_Description, "rst.Edit"),
                    Method("Update", "", Strings.ObjMember_DaoRecordset_Update_Description, "rst.Update"),
                    Method("Delete", "", Strings.ObjMember_DaoRecordset_Delete_Description, "rst.Delete"),
                    Method("Close", "", Strings.ObjMember_DaoRecordset_Close_Description, "rst.Close"),
                    Method("Clone", "DAO.Recordset", Strings.ObjMember_DaoRecordset_Clone_Description, "Set rstClone = rst.Clone"),
                    Property("EOF", "Boolean", Strings.ObjMember_DaoRecordset_EOF_Description, "Do While Not rst.EOF"),
                    Property("BOF", "Boolean", Strings.ObjMember_DaoRecordset_BOF_Description, "If rst.BOF And rst.EOF Then"),
                    Property("NoMatch", "Boolean", Strings.ObjMember_DaoRecordset_NoMatch_Description, "If rst.NoMatch Then"),
                    Property("RecordCount", "Long", Strings.ObjMember_DaoRecordset_RecordCount_Description, "n = rst.RecordCount"),
                    Property("Bookmark", "Variant", Strings.ObjMember_DaoRecordset_Bookmark_Description, "bm = rst.Bookmark"),
                    Method("Item", "Variant", Strings.ObjMember_DaoRecordset_Item_Description, "v = rst.Item(\"FieldName\")  '  or rst(\"FieldName\")",
                        Param("Name", "Variant"))
                }
            };
            // Item returns 'Variant' and takes a Name parameter. This is also the member used when
            // a parameterless call such as Clone() is followed through this type. Clone itself
            // returns 'DAO.Recordset', so chains can stay on this type.
            Add(recordset);
            // 'Recordset' on its own therefore means the DAO entry, and the ADODB.Recordset entry
            // is found only under its full name. Through the bare-name fallback, any other
            // qualified name ending in '.Recordset', such as 'Foo.Recordset', also lands here.
            _types["Recordset"] = recordset;

            // Access.Control -------------------------------------------------
            var accessControl = new VBAObjectType
            {
                Name = "Access.Control",
                Description = Strings.ObjType_AccessControl_Description,
                Library = "Access",
                Members = new List<VBAObjectMember>
                {
                    Property("Name", "String", Strings.ObjMember_AccessControl_Name_Description),
                    Property("Value", "Variant", Strings.ObjMember_AccessControl_Value_Description),
                    Property("Text", "String", Strings.ObjMember_AccessControl_Text_Description),
                    Property("Enabled", "Boolean", Strings.ObjMember_AccessControl_Enabled_Description),
                    Property("Locked", "Boolean", Strings.ObjMember_AccessControl_Locked_Description),
                    Property("Visible", "Boolean", Strings.ObjMember_AccessControl_Visible_Description),
                    Property("ControlSource", "String", Strings.ObjMember_AccessControl_ControlSource_Description),
                    Property("Tag", "String", Strings.ObjMember_AccessControl_Tag_Description),
                    Method("SetFocus", "", Strings.ObjMember_AccessControl_SetFocus_Description, "ctlRowNumTextBox.SetFocus"),
                    Property("BeforeUpdate", "String", Strings.ObjMember_AccessControl_BeforeUpdate_Description),
                    Property("AfterUpdate", "String", Strings.ObjMember_AccessControl_AfterUpdate_Description, "Me.txtName.AfterUpdate = \"[Event Procedure]\""),
                    Property("OnClick", "String", Strings.ObjMember_AccessControl_OnClick_Description),
                    Property("OnDblClick", "String", Strings.ObjMember_AccessControl_OnDblClick_Description),
                    Property("OnEnter", "String", Strings.ObjMember_AccessControl_OnEnter_Description),
                    Property("OnExit", "String", Strings.ObjMember_AccessControl_OnExit_Description),
                    Property("OnGotFocus", "String", Strings.ObjMember_AccessControl_OnGotFocus_Description),
                    Property("OnLostFocus", "String", Strings.ObjMember_AccessControl_OnLostFocus_Description, "Me.txtName.OnLostFocus = \"[Event Procedure]\""),
                    Property("OnChange", "String", Strings.ObjMember_AccessControl_OnChange_Description, "Me.txtName.OnChange = \"[Event Procedure]\""),
                    Property("OnKeyDown", "String", Strings.ObjMember_AccessControl_OnKeyDown_Description),
                    Property("OnKeyPress", "String", Strings.ObjMember_AccessControl_OnKeyPress_Description),
                    Property("OnKeyUp", "String", Strings.ObjMember_AccessControl_OnKeyUp_Description),
                    Property("OnMouseDown", "String", Strings.ObjMember_AccessControl_OnMouseDown_Description),
                    Property("OnMouseMove", "String", Strings.ObjMember_AccessControl_OnMouseMove_Description),
                    Property("OnMouseUp", "String", Strings.ObjMember_AccessControl_OnMouseUp_Description),
                    Property("OnUndo", "String", Strings.ObjMember_AccessControl_OnUndo_Description),
                    Property("OnNotInList", "String", Strings.ObjMember_AccessControl_OnNotInList_Description)
                }
            };
            // Access.Control covers every control kind with one member set: common properties plus
            // event properties such as OnClick or OnNotInList, each typed 'String'. SetFocus is
            // the only method, and it declares no return type.
            Add(accessControl);
            // Form control aliases.
            foreach (var alias in new[] { "TextBox", "ComboBox", "ListBox", "CheckBox", "OptionButton", "ToggleButton", "CommandButton", "Label", "Image", "TabControl", "SubForm", "OptionGroup", "BoundObjectFrame", "UnboundObjectFrame", "Line", "Rectangle", "PageBreak" })
            {
                // Each of the 17 control-kind names maps to this very same instance, so
                // GetObjectType("TextBox") and GetObjectType("Label") return one shared object. A
                // change made to its Members list is seen under every alias and under
                // 'Access.Control'.
                _types[alias] = accessControl;
            }

            // VBA.Collection -------------------------------------------------
            var collection = new VBAObjectType
            {
                Name = "Collection",
                Description = Strings.ObjType_Collection_Description,
                Library = "VBA",
                Members = new List<VBAObjectMember>
                {
                    Method("Add", "", Strings.ObjMember_Collection_Add_Description, "col.Add Item:=value, Key:=\"myKey\"",
                        Param("Item", "Variant"),
                        Param("Key", "Variant", optional: true),
                        Param("Before", "Variant", optional: true),
                        Param("After", "Variant", optional: true)),
                    Property("Count", "Long", Strings.ObjMember_Collection_Count_Description, "For i = 1 To col.Count"),
                    Method("Item", "Variant", Strings.ObjMember_Collection_Item_Description, "value = col.Item(1)  '  or col(\"myKey\")",
                        Param("Index", "Variant")),
                    Method("Remove", "", Strings.ObjMember_Collection_Remove_Description, "col.Remove 1",
                        Param("Index", "Variant"))
                }
            };
            // 'VBA.Collection' reaches this entry through the bare-name fallback. Item and Remove
            // each require an Index, and Item returns 'Variant'; Add requires only Item, with Key,
            // Before and After optional.
            Add(collection);

            // Scripting.Dictionary ------------------------------------------
            var dictionary = new VBAObjectType
            {
                Name = "Dictionary",
                Description = Strings.ObjType_Dictionary_Description,
                Library = "Scripting",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Method("Add", "", Strings.ObjMember_Dictionary_Add_Description, "dict.Add Key:=\"a\", Item:=1",
                        Param("Key", "Variant"),
                        Param("Item", "Variant")),
                    Method("Exists", "Boolean", Strings.ObjMember_Dictionary_Exists_Description, "If dict.Exists(\"a\") Then ...",
                        Param("Key", "Variant")),
                    Method("Items", "Variant", Strings.ObjMember_Dictionary_Items_Description, "arr = dict.Items"),
                    Method("Keys", "Variant", Strings.ObjMember_Dictionary_Keys_Description, "arr = dict.Keys"),
                    Method("Remove", "", Strings.ObjMember_Dictionary_Remove_Description, "dict.Remove \"a\"",
                        Param("Key", "Variant")),
                    Method("RemoveAll", "", Strings.ObjMember_Dictionary_RemoveAll_Description, "dict.RemoveAll"),
                    Property("Count", "Long", Strings.ObjMember_Dictionary_Count_Description, "n = dict.Count"),
                    Method("Item", "Variant", Strings.ObjMember_Dictionary_Item_Description, "dict.Item(\"a\") = 2  '  or dict(\"a\") = 2",
                        Param("Key", "Variant")),
                    Method("Key", "", Strings.ObjMember_Dictionary_Key_Description, "dict.Key(\"old\") = \"new\"",
                        Param("Key", "Variant")),
                    Property("CompareMode", "CompareMethod", Strings.ObjMember_Dictionary_CompareMode_Description, "dict.CompareMode = TextCompare")
                }
            };
            // Key is declared with an empty return type, so it ends a chain. CompareMode returns
            // 'CompareMethod', which has no entry here. Exists returns 'Boolean', while Items,
            // Keys and Item return 'Variant'. 'Scripting.Dictionary' resolves to this entry
            // through the bare-name fallback.
            Add(dictionary);

            // Scripting.FileSystemObject ------------------------------------
            var fso = new VBAObjectType
            {
                Name = "FileSystemObject",
                Description = Strings.ObjType_FileSystemObject_Description,
                Library = "Scripting",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Method("BuildPath", "String", Strings.ObjMember_FileSystemObject_BuildPath_Description, "fullPath = fso.BuildPath(\"C:\\Data\", \"file.txt\")",
                        Param("Path", "String"),
                        Param("Name", "String")),
                    Method("CopyFile", "", Strings.ObjMember_FileSystemObject_CopyFile_Description, "fso.CopyFile \"C:\\a.txt\", \"D:\\a.txt\"",
                        Param("Source", "String"),
                        Param("Destination", "String"),
                        Param("OverwriteFiles", "Boolean", optional: true, defaultValue: "True")),
                    Method("CreateFolder", "Folder", Strings.ObjMember_FileSystemObject_CreateFolder_Description, "Set fld = fso.CreateFolder(\"C:\\NewFolder\")",
                        Param("Path", "String")),
                    Method("CreateTextFile", "TextStream", Strings.ObjMember_FileSystemObject_CreateTextFile_Description, "Set ts = fso.CreateTextFile(\"C:\\log.txt\", True)",
                        Param("FileName", "String"),
                        Param("Overwrite", "Boolean", optional: true, defaultValue: "True"),
                        Param("Unicode", "Boolean", optional: true, defaultValue: "False")),
                    Method("DeleteFile", "", Strings.ObjMember_FileSystemObject_DeleteFile_Description, "fso.DeleteFile \"C:\\temp\\*.tmp\"",
                        Param("FileSpec", "String"),
                        Param("Force", "Boolean", optional: true, defaultValue: "False")),
                    Method("FileExists", "Boolean", Strings.ObjMember_FileSystemObject_FileExists_Description, "If fso.FileExists(path) Then ...",
                        Param("FileSpec", "String")),
                    Method("FolderExists", "Boolean", Strings.ObjMember_FileSystemObject_FolderExists_Description, "If fso.FolderExists(path) Then ...",
                        Param("FolderSpec", "String")),
                    Method("GetFile", "File", Strings.ObjMember_FileSystemObject_GetFile_Description, "Set f = fso.GetFile(path)",
                        Param("FilePath", "String")),
                    Method("GetFolder", "Folder", Strings.ObjMember_FileSystemObject_GetFolder_Description, "Set fld = fso.GetFolder(path)",
                        Param("FolderPath", "String")),
                    Method("GetExtensionName", "String", Strings.ObjMember_FileSystemObject_GetExtensionName_Description, "ext = fso.GetExtensionName(\"a\\b.txt\")  ' \"txt\"",
                        Param("Path", "String")),
                    Method("GetBaseName", "String", Strings.ObjMember_FileSystemObject_GetBaseName_Description, "name = fso.GetBaseName(\"a\\b.txt\")  ' \"b\"",
                        Param("Path", "String")),
                    Method("OpenTextFile", "TextStream", Strings.ObjMember_FileSystemObject_OpenTextFile_Description, "Set ts = fso.OpenTextFile(path, ForReading)",
                        Param("FileName", "String"),
                        Param("IOMode", "IOMode", optional: true, defaultValue: "ForReading"),
                        Param("Create", "Boolean", optional: true, defaultValue: "False"),
                        Param("Format", "Tristate", optional: true, defaultValue: "TristateFalse"))
                }
            };
            // Several methods return 'Folder', 'File' or 'TextStream', and none of these is
            // registered here. Chains continuing past CreateFolder, GetFile, GetFolder,
            // CreateTextFile or OpenTextFile need a provider to go further.
            // 'Scripting.FileSystemObject' reaches this entry through the bare-name fallback.
            Add(fso);

            // Excel.Application ----------------------------------------------
            var excelApp = new VBAObjectType
            {
                Name = "Excel.Application",
                Description = Strings.ObjType_Excel_Application_Description,
                Library = "Excel",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Property("Visible", "Boolean", Strings.ObjMember_Excel_Application_Visible_Description, "xlApp.Visible = True"),
                    Property("DisplayAlerts", "Boolean", Strings.ObjMember_Excel_Application_DisplayAlerts_Description, "xlApp.DisplayAlerts = False"),
                    Property("ScreenUpdating", "Boolean", Strings.ObjMember_Excel_Application_ScreenUpdating_Description, "xlApp.ScreenUpdating = False"),
                    Property("Workbooks", "Workbooks", Strings.ObjMember_Excel_Application_Workbooks_Description, "Set wb = xlApp.Workbooks.Open(\"C:\\data.xlsx\")"),
                    Property("Worksheets", "Worksheets", Strings.ObjMember_Excel_Application_Worksheets_Description, "Set ws = xlApp.Worksheets(1)"),
                    Property("ActiveWorkbook", "Workbook", Strings.ObjMember_Excel_Application_ActiveWorkbook_Description, "Debug.Print xlApp.ActiveWorkbook.Name"),
                    Property("ActiveSheet", "Worksheet", Strings.ObjMember_Excel_Application_ActiveSheet_Description, "Debug.Print xlApp.ActiveSheet.Name"),
                    Property("ActiveCell", "Range", Strings.ObjMember_Excel_Application_ActiveCell_Description, "xlApp.ActiveCell.Value = 1"),
                    Property("Selection", "Object", Strings.ObjMember_Excel_Application_Selection_Description, "xlApp.Selection.Font.Bold = True"),
                    Property("StatusBar", "String", Strings.ObjMember_Excel_Application_StatusBar_Description, "xlApp.StatusBar = \"Working...\""),
                    Property("Calculation", "XlCalculation", Strings.ObjMember_Excel_Application_Calculation_Description, "xlApp.Calculation = xlCalculationManual"),
                    Method("Range", "Range", Strings.ObjMember_Excel_Application_Range_Description, "Set rng = xlApp.Range(\"A1:B2\")",
                        Param("Cell1", "Variant")),
                    Method("Cells", "Range", Strings.ObjMember_Excel_Application_Cells_Description, "Set c = xlApp.Cells(1, 1)",
                        Param("RowIndex", "Long"),
                        Param("ColumnIndex", "Long", optional: true)),
                    Method("Quit", "", Strings.ObjMember_Excel_Application_Quit_Description, "xlApp.Quit"),
                    Method("Calculate", "", Strings.ObjMember_Excel_Application_Calculate_Description, "xlApp.Calculate"),
                    Method("Wait", "Boolean", Strings.ObjMember_Excel_Application_Wait_Description, "xlApp.Wait Now + TimeValue(\"0:00:02\")",
                        Param("Time", "Date"))
                }
            };
            // This type is registered only under its qualified name. Because the fallback can only
            // strip qualifiers, the type name 'Application' on its own misses in GetObjectType
            // unless a provider resolves it.
            Add(excelApp);
            // The global 'Application' is bound to this Excel record, so
            // GetGlobalInstanceType("Application") returns the Excel.Application type. From there
            // Workbooks, Worksheets, ActiveWorkbook, ActiveSheet and ActiveCell lead into the
            // bare-named Excel types registered below.
            _globalInstances["Application"] = excelApp;

            var excelWorkbooks = new VBAObjectType
            {
                Name = "Workbooks",
                Description = Strings.ObjType_Excel_Workbooks_Description,
                Library = "Excel",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Method("Add", "Workbook", Strings.ObjMember_Excel_Workbooks_Add_Description, "Set wb = xlApp.Workbooks.Add",
                        Param("Template", "Variant", optional: true)),
                    Method("Open", "Workbook", Strings.ObjMember_Excel_Workbooks_Open_Description, "Set wb = xlApp.Workbooks.Open(\"C:\\data.xlsx\")",
                        Param("FileName", "String"),
                        Param("UpdateLinks", "Variant", optional: true),
                        Param("ReadOnly", "Variant", optional: true)),
                    Method("Item", "Workbook", Strings.ObjMember_Excel_Workbooks_Item_Description, "Set wb = xlApp.Workbooks.Item(1)",
                        Param("Index", "Variant")),
                    Property("Count", "Long", Strings.ObjMember_Excel_Workbooks_Count_Description, "For i = 1 To xlApp.Workbooks.Count"),
                    Method("Close", "", Strings.ObjMember_Excel_Workbooks_Close_Description, "xlApp.Workbooks.Close")
                }
            };
            // Add, Open and Item all return 'Workbook', so the chain Excel.Application, Workbooks,
            // Item resolves to 'Workbook'. Close declares no return type.
            Add(excelWorkbooks);

            var excelWorkbook = new VBAObjectType
            {
                Name = "Workbook",
                Description = Strings.ObjType_Excel_Workbook_Description,
                Library = "Excel",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Property("Name", "String", Strings.ObjMember_Excel_Workbook_Name_Description, "Debug.Print wb.Name"),
                    Property("Path", "String", Strings.ObjMember_Excel_Workbook_Path_Description, "Debug.Print wb.Path"),
                    Property("FullName", "String", Strings.ObjMember_Excel_Workbook_FullName_Description, "Debug.Print wb.FullName"),
                    Property("Saved", "Boolean", Strings.ObjMember_Excel_Workbook_Saved_Description, "If Not wb.Saved Then wb.Save"),
                    Property("Worksheets", "Worksheets", Strings.ObjMember_Excel_Workbook_Worksheets_Description, "Set ws = wb.Worksheets(1)"),
                    Property("Sheets", "Worksheets", Strings.ObjMember_Excel_Workbook_Sheets_Description, "Set ws = wb.Sheets(\"Data\")"),
                    Property("ActiveSheet", "Worksheet", Strings.ObjMember_Excel_Workbook_ActiveSheet_Description, "Debug.Print wb.ActiveSheet.Name"),
                    Method("Activate", "", Strings.ObjMember_Excel_Workbook_Activate_Description, "wb.Activate"),
                    Method("Save", "", Strings.ObjMember_Excel_Workbook_Save_Description, "wb.Save"),
                    Method("SaveAs", "", Strings.ObjMember_Excel_Workbook_SaveAs_Description, "wb.SaveAs \"C:\\out.xlsx\"",
                        Param("FileName", "Variant", optional: true),
                        Param("FileFormat", "Variant", optional: true)),
                    Method("Close", "", Strings.ObjMember_Excel_Workbook_Close_Description, "wb.Close SaveChanges:=False",
                        Param("SaveChanges", "Variant", optional: true),
                        Param("FileName", "Variant", optional: true))
                }
            };
            // Worksheets and Sheets both return the 'Worksheets' collection type, while
            // ActiveSheet goes straight to 'Worksheet'. Save, SaveAs, Activate and Close declare
            // no return type.
            Add(excelWorkbook);

            var excelWorksheets = new VBAObjectType
            {
                Name = "Worksheets",
                Description = Strings.ObjType_Excel_Worksheets_Description,
                Library = "Excel",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Method("Add", "Worksheet", Strings.ObjMember_Excel_Worksheets_Add_Description, "Set ws = wb.Worksheets.Add",
                        Param("Before", "Variant", optional: true),
                        Param("After", "Variant", optional: true),
                        Param("Count", "Variant", optional: true)),
                    Method("Item", "Worksheet", Strings.ObjMember_Excel_Worksheets_Item_Description, "Set ws = wb.Worksheets.Item(\"Data\")",
                        Param("Index", "Variant")),
                    Property("Count", "Long", Strings.ObjMember_Excel_Worksheets_Count_Description, "For i = 1 To wb.Worksheets.Count"),
                    Method("Copy", "", Strings.ObjMember_Excel_Worksheets_Copy_Description, "wb.Worksheets.Copy",
                        Param("Before", "Variant", optional: true),
                        Param("After", "Variant", optional: true))
                }
            };
            // Item and Add return 'Worksheet', and Count returns 'Long'. Copy declares no return
            // type.
            Add(excelWorksheets);

            var excelWorksheet = new VBAObjectType
            {
                Name = "Worksheet",
                Description = Strings.ObjType_Excel_Worksheet_Description,
                Library = "Excel",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Property("Name", "String", Strings.ObjMember_Excel_Worksheet_Name_Description, "ws.Name = \"Data\""),
                    Property("Visible", "XlSheetVisibility", Strings.ObjMember_Excel_Worksheet_Visible_Description, "ws.Visible = xlSheetHidden"),
                    Method("Range", "Range", Strings.ObjMember_Excel_Worksheet_Range_Description, "Set rng = ws.Range(\"A1:B10\")",
                        Param("Cell1", "Variant"),
                        Param("Cell2", "Variant", optional: true)),
                    Method("Cells", "Range", Strings.ObjMember_Excel_Worksheet_Cells_Description, "ws.Cells(1, 1).Value = 42",
                        Param("RowIndex", "Long", optional: true),
                        Param("ColumnIndex", "Variant", optional: true)),
                    Property("Rows", "Range", Strings.ObjMember_Excel_Worksheet_Rows_Description, "ws.Rows(1).Delete"),
                    Property("Columns", "Range", Strings.ObjMember_Excel_Worksheet_Columns_Description, "ws.Columns(\"A\").AutoFit"),
                    Property("UsedRange", "Range", Strings.ObjMember_Excel_Worksheet_UsedRange_Description, "Set rng = ws.UsedRange"),
                    Method("Activate", "", Strings.ObjMember_Excel_Worksheet_Activate_Description, "ws.Activate"),
                    Method("Calculate", "", Strings.ObjMember_Excel_Worksheet_Calculate_Description, "ws.Calculate"),
                    Method("Copy", "", Strings.ObjMember_Excel_Worksheet_Copy_Description, "ws.Copy After:=wb.Sheets(wb.Sheets.Count)",
                        Param("Before", "Variant", optional: true),
                        Param("After", "Variant", optional: true)),
                    Method("Delete", "", Strings.ObjMember_Excel_Worksheet_Delete_Description, "ws.Delete"),
                    Method("Paste", "", Strings.ObjMember_Excel_Worksheet_Paste_Description, "ws.Paste ws.Range(\"A1\")",
                        Param("Destination", "Variant", optional: true),
                        Param("Link", "Variant", optional: true))
                }
            };
            // Range, Cells, Rows, Columns and UsedRange all return 'Range', which leads into the
            // entry below. Visible returns 'XlSheetVisibility', which has no entry here.
            Add(excelWorksheet);

            var excelRange = new VBAObjectType
            {
                Name = "Range",
                Description = Strings.ObjType_Excel_Range_Description,
                Library = "Excel",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Property("Value", "Variant", Strings.ObjMember_Excel_Range_Value_Description, "rng.Value = 42"),
                    Property("Text", "String", Strings.ObjMember_Excel_Range_Text_Description, "Debug.Print rng.Text"),
                    Property("Formula", "Variant", Strings.ObjMember_Excel_Range_Formula_Description, "rng.Formula = \"=SUM(A1:A10)\""),
                    Property("NumberFormat", "Variant", Strings.ObjMember_Excel_Range_NumberFormat_Description, "rng.NumberFormat = \"0.00\""),
                    Property("Address", "String", Strings.ObjMember_Excel_Range_Address_Description, "Debug.Print rng.Address"),
                    Property("Count", "Long", Strings.ObjMember_Excel_Range_Count_Description, "n = rng.Count"),
                    Property("Row", "Long", Strings.ObjMember_Excel_Range_Row_Description, "r = rng.Row"),
                    Property("Column", "Long", Strings.ObjMember_Excel_Range_Column_Description, "c = rng.Column"),
                    Method("Cells", "Range", Strings.ObjMember_Excel_Range_Cells_Description, "rng.Cells(2, 1).Value = 1",
                        Param("RowIndex", "Long", optional: true),
                        Param("ColumnIndex", "Variant", optional: true)),
                    Method("Offset", "Range", Strings.ObjMember_Excel_Range_Offset_Description, "Set nxt = rng.Offset(1, 0)",
                        Param("RowOffset", "Long", optional: true),
                        Param("ColumnOffset", "Long", optional: true)),
                    Method("Resize", "Range", Strings.ObjMember_Excel_Range_Resize_Description, "Set block = rng.Resize(10, 2)",
                        Param("RowSize", "Variant", optional: true),
                        Param("ColumnSize", "Variant", optional: true)),
                    Method("End", "Range", Strings.ObjMember_Excel_Range_End_Description, "lastRow = ws.Cells(ws.Rows.Count, 1).End(xlUp).Row",
                        Param("Direction", "XlDirection")),
                    Property("EntireRow", "Range", Strings.ObjMember_Excel_Range_EntireRow_Description, "rng.EntireRow.Delete"),
                    Property("EntireColumn", "Range", Strings.ObjMember_Excel_Range_EntireColumn_Description, "rng.EntireColumn.AutoFit"),
                    Property("Hidden", "Boolean", Strings.ObjMember_Excel_Range_Hidden_Description, "rng.EntireRow.Hidden = True"),
                    Property("Font", "Object", Strings.ObjMember_Excel_Range_Font_Description, "rng.Font.Bold = True"),
                    Property("Interior", "Object", Strings.ObjMember_Excel_Range_Interior_Description, "rng.Interior.Color = vbYellow"),
                    Method("Select", "", Strings.ObjMember_Excel_Range_Select_Description, "rng.Select"),
                    Method("Copy", "", Strings.ObjMember_Excel_Range_Copy_Description, "rng.Copy ws.Range(\"D1\")",
                        Param("Destination", "Variant", optional: true)),
                    Method("PasteSpecial", "", Strings.ObjMember_Excel_Range_PasteSpecial_Description, "rng.PasteSpecial xlPasteValues",
                        Param("Paste", "Variant", optional: true),
                        Param("Operation", "Variant", optional: true)),
                    Method("Clear", "", Strings.ObjMember_Excel_Range_Clear_Description, "rng.Clear"),
                    Method("ClearContents", "", Strings.ObjMember_Excel_Range_ClearContents_Description, "rng.ClearContents"),
                    Method("CopyFromRecordset", "Long", Strings.ObjMember_Excel_Range_CopyFromRecordset_Description, "ws.Range(\"A1\").CopyFromRecordset rs",
                        Param("Data", "Object"),
                        Param("MaxRows", "Variant", optional: true),
                        Param("MaxColumns", "Variant", optional: true)),
                    Method("Find", "Range", Strings.ObjMember_Excel_Range_Find_Description, "Set hit = rng.Find(\"Total\")",
                        Param("What", "Variant"),
                        Param("After", "Variant", optional: true),
                        Param("LookIn", "Variant", optional: true),
                        Param("LookAt", "Variant", optional: true)),
                    Method("Sort", "", Strings.ObjMember_Excel_Range_Sort_Description, "rng.Sort Key1:=rng.Cells(1, 1), Order1:=xlAscending",
                        Param("Key1", "Variant", optional: true),
                        Param("Order1", "Variant", optional: true))
                }
            };
            // Most navigation members of Range return 'Range' again (Cells, Offset, Resize, End,
            // EntireRow, EntireColumn, Find), so a chain can stay on this type for any length. For
            // example, Worksheet, Cells(), End(), Row gives 'Long'. Both calls take parameters, so
            // neither triggers a default-member step. Font and Interior return 'Object', which
            // ends chains. 'Excel.Range' reaches this entry through the bare-name fallback.
            Add(excelRange);

            // MSXML2.XMLHTTP / ServerXMLHTTP ----------------------------------
            Add(new VBAObjectType
            {
                Name = "XMLHTTP",
                Description = Strings.ObjType_MSXML2_XMLHTTP_Description,
                Library = "MSXML2",
                RequiresReference = true,
                Members = CreateXmlHttpMembers()
            });
            // A second call yields an independent list. The two methods appended below therefore
            // go only to ServerXMLHTTP, and XMLHTTP keeps its twelve members.
            var serverXmlHttpMembers = CreateXmlHttpMembers();
            // setTimeouts takes four required Long values and declares no return type.
            serverXmlHttpMembers.Add(Method(
                "setTimeouts",
                "",
                Strings.ObjMember_MSXML2_ServerXMLHTTP_setTimeouts_Description,
                "http.setTimeouts 5000, 5000, 10000, 10000",
                Param("ResolveTimeout", "Long"),
                Param("ConnectTimeout", "Long"),
                Param("SendTimeout", "Long"),
                Param("ReceiveTimeout", "Long")));
            // waitForResponse is the only appended member with a return type, 'Boolean', and its
            // timeout argument is optional.
            serverXmlHttpMembers.Add(Method(
                "waitForResponse",
                "Boolean",
                Strings.ObjMember_MSXML2_ServerXMLHTTP_waitForResponse_Description,
                "If http.waitForResponse(10) Then ...",
                Param("TimeoutInSeconds", "Variant", optional: true)));
            // Both MSXML2 types are registered under bare names. 'MSXML2.XMLHTTP' and
            // 'MSXML2.ServerXMLHTTP' resolve through the bare-name fallback, and versioned ProgIDs
            // have their numeric suffix stripped first.
            Add(new VBAObjectType
            {
                Name = "ServerXMLHTTP",
                Description = Strings.ObjType_MSXML2_ServerXMLHTTP_Description,
                Library = "MSXML2",
                RequiresReference = true,
                Members = serverXmlHttpMembers
            });

            // ADODB.Connection -----------------------------------------------
            var adoConnection = new VBAObjectType
            {
                Name = "ADODB.Connection",
                Description = Strings.ObjType_ADODB_Connection_Description,
                Library = "ADODB",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Property("ConnectionString", "String", Strings.ObjMember_ADODB_Connection_ConnectionString_Description, "conn.ConnectionString = \"Provider=...;\""),
                    Property("State", "Long", Strings.ObjMember_ADODB_Connection_State_Description, "If conn.State = adStateOpen Then ..."),
                    Method("Open", "", Strings.ObjMember_ADODB_Connection_Open_Description, "conn.Open \"Provider=...;\"",
                        Param("ConnectionString", "Variant", optional: true),
                        Param("UserID", "Variant", optional: true),
                        Param("Password", "Variant", optional: true)),
                    Method("Close", "", Strings.ObjMember_ADODB_Connection_Close_Description, "conn.Close"),
                    Method("Execute", "ADODB.Recordset", Strings.ObjMember_ADODB_Connection_Execute_Description, "Set rs = conn.Execute(\"SELECT * FROM T\")",
                        Param("CommandText", "String"),
                        Param("RecordsAffected", "Variant", optional: true),
                        Param("Options", "Variant", optional: true)),
                    Method("BeginTrans", "Long", Strings.ObjMember_ADODB_Connection_BeginTrans_Description, "conn.BeginTrans"),
                    Method("CommitTrans", "", Strings.ObjMember_ADODB_Connection_CommitTrans_Description, "conn.CommitTrans"),
                    Method("RollbackTrans", "", Strings.ObjMember_ADODB_Connection_RollbackTrans_Description, "conn.RollbackTrans")
                }
            };
            // This type is registered under its full name only. Execute returns 'ADODB.Recordset',
            // which is registered below, and BeginTrans returns 'Long'. Open, Close, CommitTrans
            // and RollbackTrans declare no return type. 'ADODB.Connection.1' resolves here after
            // suffix stripping.
            Add(adoConnection);

            // ADODB.Recordset ------------------------------------------------
            var adoRecordset = new VBAObjectType
            {
                Name = "ADODB.Recordset",
                Description = Strings.ObjType_ADODB_Recordset_Description,
                Library = "ADODB",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Method("Open", "", Strings.ObjMember_ADODB_Recordset_Open_Description, "rs.Open \"SELECT * FROM T\", conn",
                        Param("Source", "Variant", optional: true),
                        Param("ActiveConnection", "Variant", optional: true),
                        Param("CursorType", "Variant", optional: true),
                        Param("LockType", "Variant", optional: true),
                        Param("Options", "Variant", optional: true)),
                    Method("Close", "", Strings.ObjMember_ADODB_Recordset_Close_Description, "rs.Close"),
                    Method("MoveNext", "", Strings.ObjMember_ADODB_Recordset_MoveNext_Description, "rs.MoveNext"),
                    Method("MovePrevious", "", Strings.ObjMember_ADODB_Recordset_MovePrevious_Description, "rs.MovePrevious"),
                    Method("MoveFirst", "", Strings.ObjMember_ADODB_Recordset_MoveFirst_Description, "rs.MoveFirst"),
                    Method("MoveLast", "", Strings.ObjMember_ADODB_Recordset_MoveLast_Description, "rs.MoveLast"),
                    Method("AddNew", "", Strings.ObjMember_ADODB_Recordset_AddNew_Description, "rs.AddNew",
                        Param("FieldList", "Variant", optional: true),
                        Param("Values", "Variant", optional: true)),
                    Method("Update", "", Strings.ObjMember_ADODB_Recordset_Update_Description, "rs.Update"),
                    Method("Delete", "", Strings.ObjMember_ADODB_Recordset_Delete_Description, "rs.Delete",
                        Param("AffectRecords", "Long", optional: true)),
                    Property("EOF", "Boolean", Strings.ObjMember_ADODB_Recordset_EOF_Description, "Do While Not rs.EOF"),
                    Property("BOF", "Boolean", Strings.ObjMember_ADODB_Recordset_BOF_Description, "If rs.BOF Then ..."),
                    Property("RecordCount", "Long", Strings.ObjMember_ADODB_Recordset_RecordCount_Description, "n = rs.RecordCount"),
                    Property("Fields", "ADODB.Fields", Strings.ObjMember_ADODB_Recordset_Fields_Description, "v = rs.Fields(\"Name\").Value")
                }
            };
            // Fields returns 'ADODB.Fields', which has no entry, so the chain Fields then Value
            // ends with null, even though Fields on its own resolves to that name. No 'Recordset'
            // key points here; that spelling belongs to the DAO entry.
            Add(adoRecordset);

            // ADODB.Command --------------------------------------------------
            var adoCommand = new VBAObjectType
            {
                Name = "ADODB.Command",
                Description = Strings.ObjType_ADODB_Command_Description,
                Library = "ADODB",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Property("CommandText", "String", Strings.ObjMember_ADODB_Command_CommandText_Description, "cmd.CommandText = \"spGetCustomers\""),
                    Property("ActiveConnection", "Object", Strings.ObjMember_ADODB_Command_ActiveConnection_Description, "Set cmd.ActiveConnection = conn"),
                    Property("CommandType", "Long", Strings.ObjMember_ADODB_Command_CommandType_Description, "cmd.CommandType = adCmdStoredProc"),
                    Method("Execute", "ADODB.Recordset", Strings.ObjMember_ADODB_Command_Execute_Description, "Set rs = cmd.Execute()",
                        Param("RecordsAffected", "Variant", optional: true),
                        Param("Parameters", "Variant", optional: true),
                        Param("Options", "Variant", optional: true)),
                    Property("Parameters", "ADODB.Parameters", Strings.ObjMember_ADODB_Command_Parameters_Description, "cmd.Parameters(\"@id\").Value = 1")
                }
            };
            // Execute also returns 'ADODB.Recordset'. Parameters returns 'ADODB.Parameters',
            // which, like 'ADODB.Fields', has no entry, so chains through it stop there.
            Add(adoCommand);

            // Office.CommandBar ----------------------------------------------
            Add(new VBAObjectType
            {
                Name = "Office.CommandBar",
                Description = Strings.ObjType_Office_CommandBar_Description,
                Library = "Office",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Property("Visible", "Boolean", Strings.ObjMember_Office_CommandBar_Visible_Description, "cb.Visible = True"),
                    Property("Controls", "Office.CommandBarControls", Strings.ObjMember_Office_CommandBar_Controls_Description, "For Each ctl In cb.Controls"),
                    Property("Name", "String", Strings.ObjMember_Office_CommandBar_Name_Description, "Debug.Print cb.Name"),
                    Method("Delete", "", Strings.ObjMember_Office_CommandBar_Delete_Description, "cb.Delete")
                }
            });

            // Office.CommandBars ---------------------------------------------
            var officeCommandBars = new VBAObjectType
            {
                Name = "Office.CommandBars",
                Description = Strings.ObjType_Office_CommandBars_Description,
                Library = "Office",
                RequiresReference = true,
                Members = new List<VBAObjectMember>
                {
                    Method("Add", "Office.CommandBar", Strings.ObjMember_Office_CommandBars_Add_Description, "Set cb = Application.CommandBars.Add(Name:=\"MyBar\")",
                        Param("Name", "Variant", optional: true),
                        Param("Position", "Variant", optional: true),
                        Param("MenuBar", "Variant", optional: true),
                        Param("Temporary", "Variant", optional: true)),
                    Method("Item", "Office.CommandBar", Strings.ObjMember_Office_CommandBars_Item_Description, "Set cb = Application.CommandBars.Item(\"Standard\")",
                        Param("Index", "Variant"))
                }
            };
            // CommandBar is registered just before this type, but order does not matter because
            // return types are resolved by name only at lookup time. Add and Item return
            // 'Office.CommandBar', so CommandBars, Item, Visible resolves to 'Boolean'. No member
            // in this catalog returns 'Office.CommandBars', so this type is reached only by its
            // name.
            Add(officeCommandBars);
        }
    }
}
