
/*
 * Supplies the iOS Facebook implementation by fetching the IOSFacebook component, adding it when
 * absent.
 */
namespace Facebook
{
    public class IOSFacebookLoader : CompiledFacebookLoader
    {
        protected override Facebook.IFacebook fb
        {
            get
            {
                return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew);
            }
        }
    }

}
