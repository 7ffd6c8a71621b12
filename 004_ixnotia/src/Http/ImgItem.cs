/*
 * Describes one image as four independent string properties: source, an HTML string, title and alt
 * text. Each is null until assigned and none is checked against the others. The static constructor
 * calls ValManager.CloneRegistry and three setup methods once, before any member is first touched.
 */
namespace ixnotia.Http
{
    public class ImgItem
    {
        private string _src;
        private string _html;
        private string _title;
        private string _alt;

        public string Src
        {
            get
            {
                return _src;
            }
            set
            {
                _src = value;
            }
        }

        public string Html
        {
            get
            {
                return _html;
            }
            set
            {
                _html = value;
            }
        }

        /// <summary>
        /// The lowercase title and alt names are part of the public surface; renaming them changes
        /// what callers compile against.
        /// </summary>
        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public string alt
        {
            get
            {
                return _alt;
            }
            set
            {
                _alt = value;
            }
        }

static ImgItem()
        {
            global::ixnotia.Managers.ValManager.CloneRegistry();
            AwakeEvent();
            PostEvent();
            InstantiateEvent();
        }

        internal static bool VerifyEvent()
        {
            return true;
        }
        internal static ImgItem ViewEvent()
        {
            return null;
        }
        internal static void PublishEvent()
        {
        }
        internal static void AwakeEvent()
        {
        }
        internal static void PostEvent()
        {
        }
        internal static void InstantiateEvent()
        {
        }
    }
}
