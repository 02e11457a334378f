namespace SnapShooter_2007
{
    /// <summary>
    /// An application server in listApplicationServers: shown by its name, stored by its uri.
    /// </summary>
    public class ServerObject
    {
        public string Name;
        public string Uri;

        public ServerObject(string name, string uri)
        {
            Name = name;
            Uri = uri;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Equal to a server with the same uri and to the uri string itself, so the stored
        /// listApplicationServers_SelectedItem finds its item in the list.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is ServerObject ? ((ServerObject)obj).Uri : obj as string) == Uri;
        }

        public override int GetHashCode()
        {
            return Uri.GetHashCode();
        }
    }
}
