using System.Collections.Generic;
using System.Windows.Forms;
using TDINETMemberModel;

namespace SolveRex.Interfaces {
    /// <summary>
    /// Provides the functionality around exposing Members that are associated with MemberControls
    /// </summary>
    public interface MemberSelectionInterface {

        /// <summary>
        /// The Member being worked on, held apart from SelectedMembers so that clearing the
        /// selection does not lose it. Implementers decide how the two relate.
        /// </summary>
        Member CurrentMember { get; set; }

        /// <summary>
        /// Gets and sets the currently selected Member(s). The Setter should be null safe.
        /// </summary>
        List<Member> SelectedMembers { get; set; }

        /// <summary>
        /// Clears the selected list of Members (and keeps track of the selected Member seperately)
        /// </summary>
        void ClearSelectedMembers();
    }
}
