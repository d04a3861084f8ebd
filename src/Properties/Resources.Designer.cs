using System.Resources;
using System.Reflection;

namespace CSharp.Properties
{
    class Resources
    {
        static ResourceManager _resMgr;
        static System.Globalization.CultureInfo _resCulture;

        internal Resources()
        {
        }

        /// <summary>
        ///        Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(_resMgr, null)))
                {
                    ResourceManager temp = new ResourceManager("CSharp.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }

        /// <summary>
        ///        Overrides the current thread's CurrentUICulture property, for all
        ///        resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }
    }
}
