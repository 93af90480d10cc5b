/*
 * Keeps an in-memory list of borClassComponent items, giving each a string key from a running
 * counter and clearing its Deleted and Duplicate flags as it enters. AttachNewComponentList
 * replaces the whole list and restarts keys at "1". Remove by key only flags an item as deleted,
 * so the enumerator still returns it while DataSouce leaves it out. For example, attaching three
 * items gives keys "1" to "3" and Count 3; removing "2" keeps Count at 3, DataSouce returns two
 * items, and a later Add gets key "4".
 */
using System;
using System.Collections.Generic;
using SelneRia.POS.Common;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Linq;

namespace MELDADEX.RMSPOP.Forms
{
    public class ClassComponents : IEnumerable<borClassComponent>
    {

        private List<borClassComponent> _ClassComponents;
        private int _count = 0;
        /// <summary>
        /// Static and written by Add, AttachNewComponentList and Search, so the last key set by any
        /// instance is what SearchClassCompByKey compares against.
        /// </summary>
        private static string _Key;
        private borClassComponent _ClassComponent;

        public ClassComponents()
        {
            _ClassComponents = new List<borClassComponent>();
        }

        public void Add(borClassComponent borClassComponent)
        {

            _count++;
            _Key = Convert.ToString(_count);
            borClassComponent.Key = _Key;
            borClassComponent.Deleted = 0;
            borClassComponent.Duplicate = 0;
            _ClassComponents.Add(borClassComponent);

        }


        public void Remove(string compKey)
        {
            try
            {
                borClassComponent borClassComponent = null;
                borClassComponent = Search(compKey);
                if (borClassComponent != null)
                {
                    borClassComponent.Deleted = 1;
                }

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }


        }

        public void AttachNewComponentList(List<borClassComponent> compList)
        {
            _ClassComponents.Clear();
            _count = 0;
            foreach (borClassComponent compItem in compList)
            {
                _count++;
                _Key = Convert.ToString(_count);
                compItem.Key = _Key;
                // The passed items themselves are changed: their keys and flags are overwritten.
                compItem.Deleted = 0;
                compItem.Duplicate = 0;
                _ClassComponents.Add(compItem);
            }
        }

        public borClassComponent Search(string compKey)
        {
            try
            {
                _Key = compKey;
                _ClassComponent = _ClassComponents.Find(SearchClassCompByKey);
                return _ClassComponent;

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }


        }

        private static bool SearchClassCompByKey(borClassComponent objComp)
        {
            if (objComp.Key == _Key)
            {
                return true;
            }

            else
            {
                return false;
            }

        }

        public int Count
        {
            // Counts keys handed out since the last attach, not live items, so soft-deleted items
            // are still counted.
            get { return _count; }
        }
        public borClassComponent[] DataSouce
        {
            get
            {
                IEnumerable<borClassComponent> borClassComponents = _ClassComponents.Where(Comp => Comp.Deleted == 0);
                // ToArray takes a snapshot; later Add or Remove calls do not change an array
                // already returned.
                return borClassComponents.ToArray();           
            }
        }


        public IEnumerator<borClassComponent> GetEnumerator()
        {

            foreach (borClassComponent objComp in _ClassComponents)
            {
                yield return objComp;
            }

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

}
