/*
 * Keeps a tree of roles whose nullable FullAccess and ViewOnly flags are mirrored into each role's
 * Rule. SetRoleToChild pushes one pair of values down to every descendant. SetRoleToParent folds a
 * role's children into a tri-state summary, then repeats the fold on each ancestor up to the root.
 * Every role these walks reach needs a non-null Rule.
 */
using System.Collections.Generic;
using MELDADEX.APP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    #region Class: Role

    public class Role
    {
        #region Fields

        public const string FULLACCESS_COLUMN_NAME = "FullAccess";
        public const string VIEWONLY_COLUMN_NAME = "ViewOnly";
        public const string ID_COLUMN_NAME = "Id";
        public const string PARENT_ROLE_COLUMN_NAME = "ParentRole";
        public const string RULE_COLUMN_NAME = "Rule";

        #endregion Fields

        #region Properties

        // Role ID
        public string Id { get; set; }

        // Role Name
        public string Name { get; set; }

        // FullAccess Column
        public bool? FullAccess { get; set; }

        // ViewOnly Column
        public bool? ViewOnly { get; set; }

        // Parent Role
        public Role ParentRole { get; set; }

        // Child Roles
        public List<Role> ChildRoles { get; set; }

        // Rule
        public rrAccessRuleEdit Rule { get; set; }

        #endregion Properties

        #region Methods

        // Set this role to children Role
        public void SetRoleToChild(bool fullAccess, bool viewOnly)
        {
            // The flags are written before Rule is touched, so a null Rule throws only after
            // FullAccess and ViewOnly have already changed.
            this.FullAccess = fullAccess;
            this.ViewOnly = viewOnly;

            this.Rule.Value = fullAccess;
            this.Rule.ViewOnly = viewOnly;

            if (this.ChildRoles != null)
            { 
                foreach (var child in this.ChildRoles)
                {
                    child.SetRoleToChild(fullAccess,viewOnly);
                }
            }
        }

        // Set from children Role to parent
        public void SetRoleToParent()
        { 
            // A null ChildRoles skips the fold but still climbs to the parent. An empty list
            // leaves both flags unchanged, because the loop never runs.
            if (this.ChildRoles != null)
            {
                // Both flags start true, and each child can only clear them: a true child clears
                // hasChildDeny, a false child clears hasChildAllow, and a null child clears both.
                // Example: children true then false give true after the first child and null after
                // the second.
                bool hasChildDeny = true;
                bool hasChildAllow = true;

                bool hasChildViewOnly = true;
                bool hasChildEditAllow = true;

                foreach (var child in this.ChildRoles)
                {
                    if (child.FullAccess == null)
                    {
                        hasChildDeny = false;
                        hasChildAllow = false;
                    }
                    else
                    {
                        bool isAllowed = child.FullAccess == true;

                        if (isAllowed == true)
                        {
                            hasChildDeny = false;
                        }
                        else
                        {
                            hasChildAllow = false;
                        }
                    }

                    // The role's value is rewritten after every child, so only the result after
                    // the last child stands: false when all were false, true when all were true,
                    // otherwise null.
                    if (hasChildDeny == false && hasChildAllow == false)
                    {
                        this.FullAccess = null;
                        this.Rule.Value = null;
                    }
                    else if (hasChildDeny == true)
                    {
                        this.FullAccess = false;
                        this.Rule.Value = false;
                    }
                    else if (hasChildAllow == true)
                    {
                        this.FullAccess = true;
                        this.Rule.Value = true;
                    }


                    if (child.ViewOnly == null)
                    {
                        hasChildViewOnly = false;
                        hasChildEditAllow = false;
                    }
                    else
                    {
                        // Here the flags swap meaning: a true child clears hasChildEditAllow and a
                        // false one clears hasChildViewOnly. So all true gives true, all false
                        // gives false, and a mix or any null gives null.
                        bool isAllowed = child.ViewOnly == true;

                        if (isAllowed == true)
                        {
                            hasChildEditAllow = false;
                        }
                        else
                        {
                            hasChildViewOnly = false;
                        }
                    }

                    if (hasChildViewOnly == false && hasChildEditAllow == false)
                    {
                        this.ViewOnly = null;
                        this.Rule.ViewOnly = null;
                    }
                    else if (hasChildViewOnly == true)
                    {
                        this.ViewOnly = true;
                        this.Rule.ViewOnly = true;
                    }
                    else if (hasChildEditAllow == true)
                    {
                        this.ViewOnly = false;
                        this.Rule.ViewOnly = false;
                    }
                }
            }

            // Each ancestor is refolded in turn, so a change at a leaf reaches the root.
            if (this.ParentRole != null)
            {
                this.ParentRole.SetRoleToParent();
            }
        }

        #endregion Methods
    }

    #endregion Class: Role
}
