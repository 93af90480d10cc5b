using System;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.SR.Rules
{
    /// <summary>
    /// The result of toggling one rule: either the whole tree changed (Complete) or only Rules.
    /// </summary>
    public class AccessRuleEditorChange
    {
        public bool Complete { get; private set; }
        public rrAccessRuleEdit[] Rules { get; private set; }

        public AccessRuleEditorChange(bool complete, rrAccessRuleEdit[] rules)
        {
            Complete = complete;
            Rules = rules ?? new rrAccessRuleEdit[0];
        }
    }

    /// <summary>
    /// Edits a role's privileges as a tree of access rules. The privileges are tokens: "ID" grants
    /// the rule ID full access, "ID:V" view-only access, "ID:0" denies it ("ID:1" reads as "ID").
    /// A rule with sub-rules takes its value from them: true or false when they all agree, null
    /// (mixed) otherwise.
    /// </summary>
    public class AccessRuleEditor
    {
        private const string ViewOnlySuffix = ":V";
        private const string DeniedSuffix = ":0";
        private const string AllowedSuffix = ":1";

        private readonly Dictionary<string, rrAccessRuleEdit> _rules =
            new Dictionary<string, rrAccessRuleEdit>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<rrAccessRuleEdit, rrAccessRuleEdit> _parents =
            new Dictionary<rrAccessRuleEdit, rrAccessRuleEdit>();
        private readonly List<string> _unknownTokens = new List<string>();

        /// <summary>The top rule of the tree; null until rules are added.</summary>
        public rrAccessRuleEdit Root { get; private set; }

        /// <summary>The rule with the given ID, or null.</summary>
        public rrAccessRuleEdit this[string id]
        {
            get
            {
                rrAccessRuleEdit rule;
                return id != null && _rules.TryGetValue(id, out rule) ? rule : null;
            }
        }

        /// <summary>
        /// Builds the tree from rules: a rule whose ParentID names no other rule hangs under the
        /// root; when there is more than one such rule, a root "All" holds them. All start denied.
        /// </summary>
        public void AddRules(rrAccessRule[] rules)
        {
            if (rules == null) throw new ArgumentNullException("rules");
            _rules.Clear();
            _parents.Clear();

            foreach (rrAccessRule r in rules)
            {
                if (r == null || string.IsNullOrEmpty(r.ID)) continue;
                rrAccessRuleEdit edit = new rrAccessRuleEdit();
                edit.ID = r.ID;
                edit.Name = string.IsNullOrEmpty(r.Name) ? r.ID : r.Name;
                edit.Value = false;
                edit.ViewOnly = false;
                edit.OnlyFullAccessOrNoAccess = r.OnlyFullAccessOrNoAccess;
                edit.OnlyViewOnly = r.OnlyViewOnly;
                edit.Children = null;
                _rules[r.ID] = edit;
            }

            List<rrAccessRuleEdit> tops = new List<rrAccessRuleEdit>();
            foreach (rrAccessRule r in rules)
            {
                if (r == null || string.IsNullOrEmpty(r.ID)) continue;
                rrAccessRuleEdit edit = _rules[r.ID];
                rrAccessRuleEdit parent;
                if (!string.IsNullOrEmpty(r.ParentID) && _rules.TryGetValue(r.ParentID, out parent) && parent != edit)
                    AddChild(parent, edit);
                else if (!tops.Contains(edit))
                    tops.Add(edit);
            }

            if (tops.Count == 1)
            {
                Root = tops[0];
            }
            else
            {
                Root = new rrAccessRuleEdit();
                Root.ID = "ALL";
                Root.Name = "All";
                Root.Value = false;
                Root.ViewOnly = false;
                foreach (rrAccessRuleEdit top in tops) AddChild(Root, top);
                _rules[Root.ID] = Root;
            }
            SetLevels(Root, 0);
            Recalculate(Root);
        }

        /// <summary>
        /// Sets the rules from tokens: named rules and everything under them take the token's
        /// value; rules not named are denied. Tokens naming no rule (all of them while no rules
        /// were added) are kept and given back by Extract.
        /// </summary>
        public void Load(string[] tokens)
        {
            _unknownTokens.Clear();
            if (Root != null) SetValue(Root, false, false);
            if (tokens != null)
            {
                // Parents first, so a sub-rule's own token wins over its parent's.
                List<KeyValuePair<rrAccessRuleEdit, string>> named = new List<KeyValuePair<rrAccessRuleEdit, string>>();
                foreach (string raw in tokens)
                {
                    string token = (raw ?? string.Empty).Trim();
                    if (token.Length == 0) continue;
                    string id = TokenId(token);
                    rrAccessRuleEdit rule = this[id];
                    if (rule == null) _unknownTokens.Add(token);
                    else named.Add(new KeyValuePair<rrAccessRuleEdit, string>(rule, token));
                }
                foreach (KeyValuePair<rrAccessRuleEdit, string> n in named.OrderBy(x => x.Key.Level))
                {
                    string token = n.Value;
                    if (token.EndsWith(DeniedSuffix, StringComparison.OrdinalIgnoreCase))
                        SetValue(n.Key, false, false);
                    else if (token.EndsWith(ViewOnlySuffix, StringComparison.OrdinalIgnoreCase))
                        SetValue(n.Key, true, true);
                    else
                        SetValue(n.Key, true, false);
                }
            }
            if (Root != null) Recalculate(Root);
        }

        /// <summary>
        /// The tokens of the current rules: one per rule without sub-rules ("ID", "ID:V" or
        /// "ID:0"), followed by the tokens Load did not know.
        /// </summary>
        public string[] Extract()
        {
            List<string> tokens = new List<string>();
            if (Root != null) ExtractLeaves(Root, tokens);
            tokens.AddRange(_unknownTokens);
            return tokens.ToArray();
        }

        /// <summary>
        /// Flips the rule with the given ID between full access and no access (a mixed or denied
        /// rule becomes full access), with everything under it, and updates the rules above.
        /// Null when no rule has that ID.
        /// </summary>
        public AccessRuleEditorChange Toggle(string id)
        {
            rrAccessRuleEdit rule = this[id];
            if (rule == null) return null;

            bool grant = rule.Value != true;
            SetValue(rule, grant, false);
            bool hasChildren = rule.Children != null && rule.Children.Count > 0;

            List<rrAccessRuleEdit> changed = new List<rrAccessRuleEdit>();
            changed.Add(rule);
            rrAccessRuleEdit parent;
            rrAccessRuleEdit current = rule;
            while (_parents.TryGetValue(current, out parent))
            {
                CalculateFromChildren(parent);
                changed.Add(parent);
                current = parent;
            }
            return new AccessRuleEditorChange(hasChildren, changed.ToArray());
        }

        private void AddChild(rrAccessRuleEdit parent, rrAccessRuleEdit child)
        {
            if (parent.Children == null) parent.Children = new List<rrAccessRuleEdit>();
            parent.Children.Add(child);
            _parents[child] = parent;
        }

        private static void SetLevels(rrAccessRuleEdit rule, int level)
        {
            rule.Level = level;
            if (rule.Children == null) return;
            foreach (rrAccessRuleEdit child in rule.Children) SetLevels(child, level + 1);
        }

        private static string TokenId(string token)
        {
            foreach (string suffix in new[] { ViewOnlySuffix, DeniedSuffix, AllowedSuffix })
                if (token.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                    return token.Substring(0, token.Length - suffix.Length);
            return token;
        }

        private static void SetValue(rrAccessRuleEdit rule, bool value, bool viewOnly)
        {
            rule.Value = value;
            rule.ViewOnly = value && viewOnly;
            if (rule.Children == null) return;
            foreach (rrAccessRuleEdit child in rule.Children) SetValue(child, value, viewOnly);
        }

        private static void Recalculate(rrAccessRuleEdit rule)
        {
            if (rule.Children == null || rule.Children.Count == 0) return;
            foreach (rrAccessRuleEdit child in rule.Children) Recalculate(child);
            CalculateFromChildren(rule);
        }

        private static void CalculateFromChildren(rrAccessRuleEdit rule)
        {
            if (rule.Children == null || rule.Children.Count == 0) return;
            bool? value = rule.Children[0].Value;
            bool? viewOnly = rule.Children[0].ViewOnly;
            foreach (rrAccessRuleEdit child in rule.Children)
            {
                if (child.Value != value) value = null;
                if (child.ViewOnly != viewOnly) viewOnly = null;
            }
            rule.Value = value;
            rule.ViewOnly = viewOnly;
        }

        private static void ExtractLeaves(rrAccessRuleEdit rule, List<string> tokens)
        {
            if (rule.Children != null && rule.Children.Count > 0)
            {
                foreach (rrAccessRuleEdit child in rule.Children) ExtractLeaves(child, tokens);
                return;
            }
            // The privileges grid marks a view-only right with ViewOnly alone (its Value, full access, is false then).
            if (rule.ViewOnly == true)
                tokens.Add(rule.ID + ViewOnlySuffix);
            else
                tokens.Add(rule.Value == true ? rule.ID : rule.ID + DeniedSuffix);
        }
    }
}
