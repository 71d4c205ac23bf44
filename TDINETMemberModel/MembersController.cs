/*
 * Provides static operations that change a Channel's roster or one member's fields, each wrapped
 * in a transaction. Every method opens a transaction only when the channel has none and commits
 * only the one it opened. This lets a caller group several calls under its own transaction and
 * commit them once. The protected constructor stops the class from being instantiated except by a
 * subclass.
 */
using TDINETMemberModel;
using MeldaNo;

namespace TDINETMemberModel
{
    public class MembersController
    {
        protected MembersController()
        {
        }
        //--------------------------------------------------------------------------------------
        public static Member CreateMember(Channel channel, string displayName, string displayInitials, double hourlyRate, Member.ROLES role)
        {
            // The ID comes from the channel's CreateID and becomes the member ID. Email stays
            // empty unless that ID passes IsIDAnEmail.
            return MembersController.CreateMember(channel, channel.CreateID(), displayName, displayInitials, hourlyRate, role);
        }
        
        //--------------------------------------------------------------------------------------
        public static Member CreateMember(Channel channel, string id, string displayName, string displayInitials, double hourlyRate, Member.ROLES role)
        {
            // Opens a transaction only when none is open and commits only that one, so calls nest
            // inside a caller's transaction.
            bool wasTransaction = false;
			if (!channel.HasTransaction)
			{
				// wasTransaction is true only when this call opened the transaction itself; only
				// then does it commit.
				wasTransaction = true;
				channel.OpenTransaction("MembersController.CreateMember");
			}

            // The ID is passed as Channel.CreateMember's email argument, so it becomes the member
            // ID. That call also adds the member to the roster and computes initials, which the
            // next line replaces.
            Member m = channel.CreateMember(id, displayName);

			m.DisplayInitials = displayInitials;
            // Role drives Member.CanEdit and CanSynchronize, which allow only the Manager and
            // Member roles.
            m.Role = role;
            // When the ID looks like an address it also becomes the Email.
            if (m.IsIDAnEmail)
            {
                m.Email = m.ID;
            }
			// The hourly rate is stored without any range check, as in ChangeHourlyRate.
			m.HourlyRate = hourlyRate;

			if (wasTransaction)
			{
				channel.CommitTransaction();
			}

            return m;
        }
        //-------------------------------------------------------------------------------------- 
        public static bool AddMember(Channel channel, Member m)
        {
            bool wasTransaction = false;
			if (!channel.HasTransaction)
			{
				wasTransaction = true;
				channel.OpenTransaction("MembersController.AddMember");
			}

            // Returns the base Add's result; the transaction opened here is committed whether or
            // not the member was added.
            bool ret = channel.AddMember(m);

			if (wasTransaction)
			{
				channel.CommitTransaction();
			}
            return ret;
        }

        //--------------------------------------------------------------------------------------
        public static bool RemoveMember(Channel channel, string id)
        {
            bool wasTransaction = false;
            if (!channel.HasTransaction)
            {
                wasTransaction = true;
                channel.OpenTransaction("MembersController.RemoveMember");
            }

            bool ret = false;
            // An unknown ID leaves ret false and changes nothing; a transaction opened here is
            // still committed.
            Member m = channel.FindMember(id);
            if (m != null)
            {
                ret = channel.RemoveMember(m);
            }

            if (wasTransaction)
            {
                channel.CommitTransaction();
            }

            return ret;
        }

        //--------------------------------------------------------------------------------------
        public static void ChangeDisplayName(Channel channel, Member member, string displayName)
        {
            bool wasTransaction = false;
            if (!channel.HasTransaction)
            {
                wasTransaction = true;
                channel.OpenTransaction("MembersController.ChangeDisplayName");
            }

            // A null name is stored as an empty string, so this method never sets DisplayName to
            // null.
            if (displayName == null)
            {
                member.DisplayName = "";
            }
            else
            {
                member.DisplayName = displayName;
            }

            if (wasTransaction)
            {
                channel.CommitTransaction();
            }
            
            return;
        }

        //--------------------------------------------------------------------------------------
        public static void ChangeInitials(Channel channel, Member member, string initials)
        {
            bool wasTransaction = false;
            if (!channel.HasTransaction)
            {
                wasTransaction = true;
                channel.OpenTransaction("MembersController.ChangeInitials");
            }

            // Same null handling as ChangeDisplayName: null becomes an empty string.
            if (initials == null)
            {
                member.DisplayInitials = "";
            }
            else
            {
                member.DisplayInitials = initials;
            }

            if (wasTransaction)
            {
                channel.CommitTransaction();
            }
            
            return;
        }

        //--------------------------------------------------------------------------------------
        public static void ChangeLevelOfEffort(Channel channel, Member member, double effort)
        {
            bool wasTransaction = false;
            if (!channel.HasTransaction)
            {
                wasTransaction = true;
                channel.OpenTransaction("MembersController.ChangeEffort");
            }

            // Effort is clamped to the range 0 to 1; values outside it are asserted and logged,
            // e.g. 1.5 becomes 1.0.
            if (effort < 0.0)
            {
                // LogAssert with false records the out-of-range input before the clamp; for
                // example, -0.2 is stored as 0.0.
                Logger.LogAssert(false, "effort < 0.0");
                member.LevelOfEffort = 0.0;
            }
            else if (effort > 1.0)
            {
                Logger.LogAssert(false, "effort > 1.0");
                member.LevelOfEffort = 1.0;
            }
            else
            {
                // The boundary values 0.0 and 1.0 are kept as given. NaN fails both comparisons
                // and is also stored unchanged.
                member.LevelOfEffort = effort;
            }

            if (wasTransaction)
            {
                channel.CommitTransaction();
            }
            
            return;
        }

        //--------------------------------------------------------------------------------------
        public static void ChangeHourlyRate(Channel channel, Member member, double hourlyRate)
        {
            bool wasTransaction = false;
            if (!channel.HasTransaction)
            {
                wasTransaction = true;
                channel.OpenTransaction("MembersController.ChangeHourlyRate");
            }

            // The rate is not range-checked; negative values are stored as given.
            member.HourlyRate = hourlyRate;
            if (wasTransaction)
            {
                channel.CommitTransaction();
            }
            
            return;
        }

        //--------------------------------------------------------------------------------------
        public static void ChangeRole(Channel channel, Member member, Member.ROLES role)
        {
            bool wasTransaction = false;
            if (!channel.HasTransaction)
            {
                wasTransaction = true;
                channel.OpenTransaction("MembersController.ChangeDisplayName");
            }

            // Only the role changes; flags such as CanManageUsers keep their values, while CanEdit
            // and CanSynchronize follow the new role at once.
            member.Role = role;

            if (wasTransaction)
            {
                channel.CommitTransaction();
            }
            
            return;
        }
    }
}
