using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace Sage.DesignSystem.Theme
{
    /// <summary>
    /// An override for ResourceDictionary that maintains a dictionary of  _sharedDictionaries for reuse.
    /// This class has no public include dependencies on other classes or resources, so it can be used
    /// in any theme, at any level of the theme.
    /// </summary>
    /// <remarks>
    /// Extends this class so that if this dictionary has already been loaded, it can be reused elsewhere.
    /// Keeping track of loaded resources has two advantages—(1) performance and (2) circular references.
    ///
    /// That gets around a problem of WPF re-instantiating _sharedDictionaries all over the place.  There is a lot of
    /// information on the web for this, and you can see from the comments that this is a gnarly problem for WPF.
    /// </remarks>
    public class SharedResourceDictionary : ResourceDictionary
    {
        /// <summary>
        /// Resource dictionaries that we save for reuse
        /// </summary>
        private static readonly Dictionary<string, ResourceDictionary> _sharedDictionaries = new Dictionary<string, ResourceDictionary>();

        /// <summary>
        /// At least in one version of the product, WPF resource loading has been rather finicky.  As the theme
        /// eventually unloads, we have built code to zero out these _sharedDictionaries and restart.  
        /// </summary>
        public static void ClearAll()
        {
            // Merged dictionaries are emptied first so cached instances drop their links to each
            // other before the cache is dropped.
            foreach(var entry in _sharedDictionaries) {
                entry.Value?.MergedDictionaries?.Clear();
            }

            _sharedDictionaries.Clear();
        }

        /// <summary>
        /// The URI that we use as a "short" identification of this resource dictionary
        /// (remembering that WPF can sometimes confuse the base URI of resources)
        /// </summary>
        private Uri _sourceUri;

        /// <summary>
        /// The Source/Uri that is the reference to the resource
        /// </summary>
        public new Uri Source
        {
            get { return _sourceUri; }
            set
            {
                _sourceUri = value;
                string sourceUri = string.Empty;
                // Lowercased once so the "pack" prefix check and the cache key ignore case.
                var valueLower = value.ToString().ToLowerInvariant();

                var baseUri = ((IUriContext)this).BaseUri;
                if(baseUri != null && !valueLower.StartsWith("pack")) {
                    // then we need to "resolve" it by relative path
                    // if the source is pack:// then it is already "resolved" 
                    // and we shouldn't use the RelanreVoativePath function
                    var resolvedUri = new Uri(baseUri, value.OriginalString);
                    //Sometimes we need more than just the URI as a key, maybe the thread
                    //Otherwise we get a stack overflow exception for loading FontMetric.xaml, which is used for Upgrade - Graph Integration
                    sourceUri = string.Format("{0}{1}", resolvedUri.AbsoluteUri, Thread.CurrentThread.ManagedThreadId).ToLowerInvariant();
                }
                else {
                    //For safety, also add thread here
                    sourceUri = string.Format("{0}{1}", valueLower, Thread.CurrentThread.ManagedThreadId).ToLowerInvariant();
                }
                // special case: in Expression Blend, non-default themes will not load
                if(!_sharedDictionaries.ContainsKey(sourceUri)) {
                    // The first load for a key parses the file through the base Source and caches
                    // this instance for later requests on the same thread.
                    try {
                        base.Source = value;
                        _sharedDictionaries.Add(sourceUri, this);
                    }
                    catch(Exception) {
                        // A load failure is swallowed and nothing is cached, so the next request
                        // with this key tries to load again.
                        DesignerProperties.GetIsInDesignMode(new DependencyObject());
                    }
                }
                else {
                    // Later requests merge the cached instance instead of reparsing, which also
                    // stops a dictionary that includes itself indirectly from loading without end.
                    MergedDictionaries.Add(_sharedDictionaries[sourceUri]);
                }
            }
        }
    }
}
