/*
 * Carries the parameters of a query: a list of account ids, begin and end values kept as strings,
 * and the AllCred flag; each property only stores and returns what is set, with no checks.
 */
namespace LANDANEX.FM.BLL.Formula
{
    public class FMQueryParameters
    {
        private int[] acctidList;
        /// <summary>
        /// RqBegin and RqEnd stay unparsed strings, and AllCred is false until set.
        /// </summary>
        private string rqbegin;
        private string rqend;
        private bool allcred;

        public int[] AcctidList
        {
            set
            {
                this.acctidList = value;
            }
            get
            {
                return this.acctidList;
            }
        }

        public string RqBegin
        {
            set
            {
                this.rqbegin = value;
            }
            get
            {
                return this.rqbegin;
            }
        }

        public string RqEnd
        {
            set
            {
                this.rqend = value;
            }
            get
            {
                return this.rqend;
            }
        }

        public bool AllCred
        {
            get { return allcred; }
            set { allcred = value; }
        }

    }
}
