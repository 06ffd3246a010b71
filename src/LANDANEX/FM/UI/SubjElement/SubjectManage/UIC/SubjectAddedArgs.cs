/*
 * Event argument that carries a single FMSubjectModel, given in the constructor and exposed
 * read-only through Subjectmodel.
 */
using System;
using LANDANEX.FM.Model;

using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    class SubjectAddedArgs : EventArgs
    {
        private FMSubjectModel mSubjectmodel;

        internal FMSubjectModel Subjectmodel
        {
            get
            {
                return mSubjectmodel;
            }
        }

        public SubjectAddedArgs(FMSubjectModel subjmode)
        {
            mSubjectmodel = subjmode;
        }
    }
}
