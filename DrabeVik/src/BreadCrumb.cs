using System;
using System.Collections.Generic;

namespace DrabeVik
{
    public enum BreadCrumbState { Visited, Current, NotVisited, NotRequired }

    public class BreadCrumb
    {
        private List<Crumb> crumbs;
        private SitemapControl sitemap;


        public BreadCrumb( SitemapControl sitemap )
        {
            crumbs = new List<Crumb>();
            this.sitemap = sitemap;
        }

        public Crumb AddCrumb(string id)
        {
            //Generate crumb
            Crumb crumb = new Crumb(id);
            //Add to the tracked crumbs
            crumbs.Add(crumb);
            //Return the crumb
            return crumb;
        }

        /// <summary>
        /// A new GUID string serves as the id when the caller has none.
        /// </summary>
        public Crumb AddCrumb( )
        {
            //Generate crumb
            Crumb crumb = new Crumb(Guid.NewGuid().ToString());
            //Add to the tracked crumbs
            crumbs.Add(crumb);
            //Return the crumb
            return crumb;
        }

        /// <summary>
        /// Returns the tracked list itself, so changes made by callers alter the trail.
        /// </summary>
        public List<Crumb> GetBreadCrumb()
        {
            //Return all crumbs as is
            return crumbs;
        }

        /// <summary>
        /// Ids are not checked for uniqueness when added, so this returns the first match in
        /// insertion order, or null when none matches.
        /// </summary>
        public Crumb GetCrumb(string id)
        {
            //Initialize to ensure warning is suppressed
            Crumb result = null; 
            //Prepare to know when to stop searching
            bool found = false; //was the desired crumb found
            //Start iterating through the crumbs
            for (int i = 0; !found && i < crumbs.Count; ++i)
            {
                //If the id(s) match...
                if (crumbs[i].Id == id)
                {
                    //Save off the result
                    result = crumbs[i];
                    //Enable the option to escape out
                    found = true;
                }
            }
            //Return the crumb with the id (null if no crumb with that id was found)
            return result;
        }

        /// <summary>
        /// List order defines the trail. Every crumb sharing the given crumb's ContextId becomes
        /// Current, crumbs before the first of them become Visited, and crumbs after it become
        /// NotVisited. A null argument leaves all states unchanged.
        /// </summary>
        public void SetCurrentCrumb(Crumb localcrumb)
        {
            if (localcrumb != null)
            {
                //Save ContextId of crumb
                string currentcontext = localcrumb.ContextId;

                //Track odd crumb out
                bool hasbecomecurrent = false;

                //Start iterating through the crumbs
                foreach(Crumb c in crumbs)
                {
                    //If the crumb shares the current context, make it current
                    if (c.ContextId == currentcontext)
                    {
                        //Mark the current crumb as current
                        c.State = DrabeVik.BreadCrumbState.Current;
                        //Mark that the current crumb has been found
                        hasbecomecurrent = true;
                    }
                        //If the state is not current and has not come into context, set it to visited
                    else if (!hasbecomecurrent && c.Id != currentcontext) { c.State = DrabeVik.BreadCrumbState.Visited; }
                        //If the state is not current but a current crumb has already been found, set to not visited
                    else { c.State = DrabeVik.BreadCrumbState.NotVisited; }


                }
            }
        }

        
    }
}
