/*
 * Keeps an in-memory list of customer aliases for editing. Add gives each alias a running numeric
 * key and marks it live, Remove(string) only flags an alias as deleted so it stays in the list,
 * and DataSource shows just the live ones while the enumerator and AllAliases return every alias,
 * flagged or not.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Forms
{
   public class CustomerAlias
    {
       List<borCustomerAlias> _CustomerAlias;

       /// <summary>
       /// Counts every Add and is never decreased, so keys are not reused; e.g. after three adds
       /// and a removal the next alias gets key "4".
       /// </summary>
       int _AliasCount;

        #region "Declarations"
        /// <summary>
        /// Static, so the search text is shared by all instances between Search setting it and the
        /// predicate reading it.
        /// </summary>
        private static string _Key;
        private borCustomerAlias _borCustomerAlias;
        #endregion


        public CustomerAlias()
        {
            _CustomerAlias = new List<borCustomerAlias>();
        }

        public borCustomerAlias Add(borCustomerAlias borCustomerAlias)
        {

            _AliasCount++;
            borCustomerAlias.Key = Convert.ToString(_AliasCount);
            borCustomerAlias.CustAliasDeleted = 0;
            _CustomerAlias.Add(borCustomerAlias);
            _borCustomerAlias = borCustomerAlias;
            return _borCustomerAlias;
        }

        /// <summary>
        /// Matches AliasKey against AccountAlias case-insensitively, not against Key, and returns
        /// the first match even if it is flagged deleted, or null when none matches.
        /// </summary>
        public borCustomerAlias Search(string AliasKey)
        {
            try
            {
                _Key = AliasKey;
                _borCustomerAlias = _CustomerAlias.Find(new Predicate<borCustomerAlias>(SearchAliasByKey));
                return _borCustomerAlias;
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        private static bool SearchAliasByKey(borCustomerAlias borCustomerAlias)
        {
            if (string.Equals(borCustomerAlias.AccountAlias, _Key, StringComparison.OrdinalIgnoreCase))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Soft delete: flags the first live alias with that name, ignoring case, and leaves it in
        /// the list; an unknown name does nothing.
        /// </summary>
        public void Remove(string AliasKey)
        {
            try
            {
                borCustomerAlias myCustomerAlias = null;
                myCustomerAlias = _CustomerAlias.FirstOrDefault(a => a.CustAliasDeleted == 0 && string.Equals(a.AccountAlias, AliasKey, StringComparison.OrdinalIgnoreCase));
                if (myCustomerAlias != null)
                    myCustomerAlias.CustAliasDeleted = 1;
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Hard delete: the alias leaves the list entirely, so nothing that walks the list
        /// afterwards sees it.
        /// </summary>
        public void Remove(borCustomerAlias borCustomerAlias)
        {
            try
            {
                if (borCustomerAlias != null)
                    _CustomerAlias.Remove(borCustomerAlias);
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        public borCustomerAlias[] DataSource
        {
            get 
            {
                 var result = 
                 from borCustomerAlias @alias in _CustomerAlias 
                    where @alias.CustAliasDeleted == 0 
                    select @alias;
                 return result.ToArray<borCustomerAlias>();
            }
        }
        
        public IEnumerator<borCustomerAlias> GetEnumerator()
        {
            foreach (borCustomerAlias objAlias in _CustomerAlias)
            {
                yield return objAlias;
            }
        }

        /// <summary>
        /// Returns the list itself typed as ICustomerAlias, so callers see later adds and removals.
        /// </summary>
        public IEnumerable<ICustomerAlias> AllAliases
        {
            get { return this._CustomerAlias; }
        }
    }
}
