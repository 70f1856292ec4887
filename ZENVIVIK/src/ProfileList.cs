/*
 * Keeps an ordered, in-memory collection of profiles where a profile is identified by its model
 * plus its name. It raises CollectionChange events when entries are added, removed, replaced or
 * reloaded, and tracks whether the content has changed since the last save or load. Lookups that
 * hand profiles out return clones, while getList exposes the live list itself. makeUniqueName and
 * its private helpers derive a free "name_N" suffix per model. save and load stream every profile
 * through BinaryWriter and BinaryReader; each mutating method clears the saved flag, and save or
 * load sets it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace ZENVIVIK
{
    public class ProfileList<T> where T : ProfileTemplate
    {
        /// <summary>
        /// Backing store; insertion order is kept and is the index used by getProfile(int) and
        /// getIndexOf.
        /// </summary>
        private List<T> profileList;
        /// <summary>
        /// True when nothing has changed since construction, the last save or the last load; every
        /// successful add, remove or update sets it to false.
        /// </summary>
        private bool saved;

        /// <summary>
        /// Raised with this list as sender; handlers receive Add, Remove or Refresh together with
        /// the affected profile.
        /// </summary>
        public event CollectionChangeEventHandler CollectionChange;

        public ProfileList()
        {
            profileList = new List<T>();
            saved = true;
        }

        /// <summary>
        /// Rejects null or unnamed profiles and any profile whose model and name (Equals compares
        /// names only) already appear, so model plus name stays unique; on success it appends,
        /// raises Add and marks the list unsaved.
        /// </summary>
        public bool add(T profile)
        {
            if (profile == null || profile.getName() == null)
            {
                return false;
            }

            foreach(T p in profileList)
            {
                if(p.getModel().Equals(profile.getModel()) && p.getName() != null && p.Equals(profile))
                {
                    return false;
                }
            }

            profileList.Add(profile);
            raiseCollectionChangeEvent(CollectionChangeAction.Add, profile);
            saved = false;

            return true;
        }

        /// <summary>
        /// Unlike add, this compares with isSameContent, which derived profiles can override to
        /// compare more than the name; returns false for null or unnamed input.
        /// </summary>
        public bool isContentExist(T profile)
        {
            if (profile != null && profile.getName() != null)
            {
                foreach (T p in profileList)
                {
                    if (p.getModel().Equals(profile.getModel()) && p.isSameContent(profile))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same duplicate rule and unsaved marking as add, but raises no CollectionChange event, so
        /// listeners are not told about this entry.
        /// </summary>
        public bool addWithoutShowChanged(T profile)
        {
            if(profile == null || profile.getName() == null)
            {
                return false;
            }

            foreach (T p in profileList)
            {
                if (p.getModel().Equals(profile.getModel()) && p.getName() != null && p.Equals(profile))
                {
                    return false;
                }
            }

            profileList.Add(profile);
            saved = false;

            return true;
        }

        /// <summary>
        /// The name comparison is exact and case-sensitive; a null name removes nothing and returns
        /// false.
        /// </summary>
        public bool remove(string name, string model)
        {
            bool foundChanged = false;

            if (name != null)
            {
                // Matches are gathered first so the list is not modified while the index loop is
                // walking it.
                List<T> needToRemove = new List<T>();

                // find the profiles needed to be removed
                for (int i = 0; i < profileList.Count; i ++)
                {
                    if (profileList[i].getModel().Equals(model))
                    {
                        if (profileList[i].getName() != null && profileList[i].getName().Equals(name))
                        {
                            needToRemove.Add(profileList[i]);
                            foundChanged = true;
                        }
                    }
                }

                // remove all profiles that have same name in selected model
                foreach (T profile in needToRemove)
                {
                    // Removal additionally requires the same comeFrom, and one Remove event is
                    // raised per collected profile.
                    profileList.RemoveAll(p => p.getName().Equals(profile.getName()) && p.getModel().Equals(profile.getModel()) && p.getComeFrom().Equals(profile.getComeFrom()));
                    raiseCollectionChangeEvent(CollectionChangeAction.Remove, profile);
                    saved = false;
                }
            }
            
            return foundChanged;
        }

        /// <summary>
        /// Replaces the first profile of the given model named previousName in place, keeping its
        /// index, and raises Refresh; returns false if no such profile exists.
        /// </summary>
        public bool update(string previousName, T newprofile, string model)
        {
            if (newprofile == null || newprofile.getName() == null || previousName == null)
            {
                return false;
            }

            for (int i = 0; i < profileList.Count; i++)
            {
                if (profileList[i].getModel().Equals(model))
                {
                    if (profileList[i].getName() != null && profileList[i].getName().Equals(previousName))
                    {
                        // if new name doesn't match prvious name
                        if (!newprofile.getName().Equals(previousName))
                        {
                            // search the whole list to find out whether the new profile with same model 
                            // and name already existed
                            foreach (T p in profileList)
                            {
                                // Checks against newprofile's own model, so renaming onto a name
                                // already used in that model fails and leaves the list untouched;
                                // when the name is unchanged this check is skipped.
                                if (p.getModel().Equals(newprofile.getModel()) && p.Equals(newprofile))
                                {
                                    return false;
                                }
                            }
                        }
                        profileList[i] = newprofile;
                        raiseCollectionChangeEvent(CollectionChangeAction.Refresh, newprofile);
                        saved = false;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a clone, so changes to the result do not reach the list until passed back
        /// through update; null when nothing matches.
        /// </summary>
        public T getProfile(string name, string model)
        {
            if (name != null)
            {
                foreach (T profile in profileList)
                {
                    if (profile.getModel().Equals(model) && profile.getName() != null && profile.getName().Equals(name))
                    {
                        return profile.clone() as T;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Out-of-range indexes, including any index on an empty list, give null rather than
        /// throwing.
        /// </summary>
        public T getProfile(int index)
        {
            if(index < 0 || index >= profileList.Count)
            {
                return null;
            }

            return profileList[index].clone() as T;
        }

        /// <summary>
        /// Profiles with a null model are skipped; each result is a clone, in list order.
        /// </summary>
        public List<T> getProfilesByModel(string model)
        {
            List<T> profiles = new List<T>();
            foreach (T p in profileList)
            {
                if (p.getModel() != null && p.getModel().Equals(model))
                {
                    profiles.Add(p.clone() as T);
                }
            }
            return profiles;
        }

        /// <summary>
        /// The live list: changes made through it raise no events and do not clear the saved flag.
        /// </summary>
        public List<T> getList()
        {
            return profileList;
        }

        /// <summary>
        /// Appends each model not yet in sourceList, in order of first appearance, so the caller's
        /// list gains no duplicates.
        /// </summary>
        public void addModelsNotInList(List<String> sourceList)
        {
            foreach (T p in profileList)
            {
                if(!sourceList.Contains(p.getModel()))
                {
                    sourceList.Add(p.getModel());
                }
            }
        }

        /// <summary>
        /// Returns the position of the first profile with this model and name, or -1.
        /// </summary>
        public int getIndexOf(string name, string model)
        {
            if(profileList.Count > 0)
            {
                for (int i = 0; i < profileList.Count; i ++)
                {     
                    if (profileList[i].getModel().Equals(model))
                    {
                        if (profileList[i].getName() != null && profileList[i].getName().Equals(name))
                        {
                            return i;
                        }
                    }
                }
            }
            return -1;
        }

        // find an existing profile 
        public int getIndexOf(T profile)
        {
            // Matches by model and name as add does, so it finds the stored entry equal to a clone
            // obtained from getProfile; -1 for null, unnamed or missing profiles.
            if (profileList.Count > 0 && profile != null && profile.getName() != null)
            {
                for (int i = 0; i < profileList.Count; i++)
                {
                    if (profileList[i].getModel().Equals(profile.getModel()))
                    {
                        if (profileList[i].getName() != null && profileList[i].Equals(profile))
                        {
                            return i;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes only the profile records, in list order; the Int32 count that load reads first is
        /// not written here.
        /// </summary>
        public void save(BinaryWriter bw)
        {
            foreach (T profile in profileList)
            {
                profile.save(bw);
            }
            saved = true;
        }

        public void load(BinaryReader br)
        {
            // The stream must start with the number of records, followed by that many records,
            // each read by T's constructor that takes a BinaryReader.
            int count = br.ReadInt32();
            // Everything is read before the current list is touched, so an exception while reading
            // leaves the existing profiles in place.
            List<T> loadingList = new List<T>();
            for (int i = 0; i < count; i ++)
            {
                T newLoadingProfile = (T)Activator.CreateInstance(typeof(T), new object[] { br });
                loadingList.Add(newLoadingProfile);
            }
            
            // Old entries are copied out so a Remove event can be raised for each after the list
            // is emptied, followed by one Add per loaded profile.
            T[] oldList = profileList.ToArray();
            profileList.Clear();
            foreach (T profile in oldList)
            {
                raiseCollectionChangeEvent(CollectionChangeAction.Remove, profile);
            }

            profileList.AddRange(loadingList);
            foreach (T profile in loadingList)
            {
                raiseCollectionChangeEvent(CollectionChangeAction.Add, profile);
            }
            saved = true;
        }

        /// <summary>
        /// If the name is already used in this model, strips any numeric suffix and appends the
        /// lowest free order number; with "Foo", "Foo_1" and "Foo_3" present, "Foo" becomes
        /// "Foo_2". An unused name is returned as is.
        /// </summary>
        public string makeUniqueName(string name, string model)
        {
            if(_isProfileNameUsed(name, model))
            {
                string originalName = _getOriginalName(name); 
                long orderNumber = _getOrderNumber(originalName, model);

                name = originalName + "_" + orderNumber.ToString();

                // if name is longer than limit after adding the number
                // cut the original name
                if (name.Length > ProfileTemplate.PROFILE_NAME_MAX_LENGTH)
                {
                    // +1 because need to add "_"
                    int newLength = ProfileTemplate.PROFILE_NAME_MAX_LENGTH - orderNumber.ToString().Length - 1;

                    // With a 30-character base and number 2 the result has 32 characters, so
                    // newLength is 31 - 1 - 1 = 29 and the name becomes the first 29 characters
                    // plus "_2"; the recursive call checks that shorter name again and numbers it
                    // against its own 29-character base if it is taken.
                    String cuttedName = originalName.Substring(0, newLength) + "_" + orderNumber.ToString();
                    name = makeUniqueName(cuttedName, model);
                }
            }
            return name;
        }

        /// <summary>
        /// The empty name is never treated as used, so makeUniqueName returns it unchanged.
        /// </summary>
        private bool _isProfileNameUsed(string name, string model)
        {
            if(name.Length == 0)
            {
                return false;
            }

            foreach (T profile in profileList)
            {
                if (profile.getName().Equals(name) && profile.getModel().Equals(model))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Strips a trailing "_" plus digits, or a bare trailing "_": "Foo_2" and "Foo_" give
        /// "Foo", "A_b_2" gives "A_b", while "Foo", "Foo_bar" and "A_2_x" come back whole.
        /// </summary>
        private string _getOriginalName(string name)
        {
            string[] splitedName = name.Split('_');

            long outVal;
            if (splitedName.Length < 2 || (!string.IsNullOrEmpty(splitedName.Last()) && !long.TryParse(splitedName.Last(), out outVal)))
            {
                return name; // no "_"
            }
            
            name = name.Substring(0, name.LastIndexOf("_" + splitedName.Last()));
            return name;
        }

        // get the orderNumber should be added at the end of name
        private long _getOrderNumber(string originalName, string model)
        {
            // Collects the numeric suffixes of every name in this model that shares the same base;
            // a suffix that does not parse, such as an empty one, is skipped.
            List<long> orderNumbers = new List<long>();
           
            // find all names in the model
            foreach (T profile in profileList)
            {
                if (profile.getModel().Equals(model))
                {
                    string tempOriginalName = _getOriginalName(profile.getName());

                    // find the profiles have same originalName
                    if (tempOriginalName.Equals(originalName))
                    {
                        // get order number of the name
                        string[] splitedName = profile.getName().Split('_');

                        if (splitedName.Length >= 2)
                        {
                            try
                            {
                                long orderNumber = long.Parse(splitedName.Last());
                                orderNumbers.Add(orderNumber);
                                
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
            // no same name simply add 1
            if (orderNumbers.Count == 0)
            {
                // No numbered sibling exists yet (the plain base name alone counts as none), so
                // the first suffix is 1.
                return 1;
            }

            // add 0 to the head first to make sure that the head will be free.
            orderNumbers.Add(0);
            // With 0 added and sorted, the first gap gives the lowest free number: [0,1,3] yields
            // 2, [0,2] yields 1, and [0,1,2] has no gap so 3 is returned below.
            orderNumbers.Sort();

            // find gap
            for (int i = 0; i < orderNumbers.Count - 1; i ++)
            {
                if (orderNumbers[i] + 1 < orderNumbers[i + 1])
                {
                    return orderNumbers[i] + 1;
                }
            }
            return orderNumbers.Last() + 1;
        }

        private void raiseCollectionChangeEvent(CollectionChangeAction action, object element)
        {
            if (CollectionChange != null)
            {
                CollectionChange(this, new CollectionChangeEventArgs(action, element));
            }
        }

        /// <summary>
        /// An empty list is always reported as saved, even after entries were removed without
        /// saving.
        /// </summary>
        public bool getSavedState()
        {
            if (profileList.Count == 0)
            {
                saved = true;
            }
            return saved;
        }

        /// <summary>
        /// Number of stored profiles, including ones added through addWithoutShowChanged.
        /// </summary>
        public int Count
        {
            get
            {
                return profileList.Count;
            }
        }
    }
}
