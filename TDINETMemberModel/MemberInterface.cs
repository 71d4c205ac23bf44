using System;
using IxlaRen;

namespace TDINETMemberModel
{
    public delegate void MemberHandler(Object sender, Member member);

    /// <summary>
    /// Values besides Unknown, Offline and Invalid have bit 0x02 set, and NotManaged uses a
    /// separate high bit.
    /// </summary>
    public enum Presence
    {
        Unknown = 0x00,
        Offline = 0x01,
        Online = 0x02,                                      // Available to join my online groups
        Invisible = 0x06,                                   // Not available to join my online groups
        Busy = 0x0A,
        BeRightBack = 0x0E,  // brb
        Idle = 0x12,
        Away = 0x22,
        OnThePhone = 0x32,
        OutToLunch = 0x42,
        Invalid = 0x4000            // Invalid Presence Status
        , NotManaged = 0x8000          // workspaceNotManaged
    }

    /// <summary>
    /// Member.InvitationStatus only ever yields NoResponseToInvitation or InProject.
    /// </summary>
    public enum InvitationStatus
    {
        Unknown = 0x00
        , NotInvited = 0x01
        , NoResponseToInvitation = 0x02
        , InProject = 0x03
    }
}
