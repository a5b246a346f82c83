namespace BugTrackerApi.JiraConnect
{
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        /// <summary>
        /// Custom add/remove accessors keep each handler chain in its own private delegate field;
        /// removing every handler leaves the field null, so a caller that raises the event must
        /// test the field for null first.
        /// </summary>
        public event getProjectByIdCompletedEventHandler getProjectByIdCompleted
        {
            add
            {
                // Delegate.Combine builds a new chain rather than changing the old one, so a copy
                // of the field taken earlier still holds the handlers it had then. Adding the same
                // handler twice puts it in the chain twice, and it runs twice per completion.
                this.bu = ((getProjectByIdCompletedEventHandler)(System.Delegate.Combine(this.bu, value)));
            }
            remove
            {
                // Delegate.Remove drops only the last occurrence of the handler, so a handler
                // added twice must be removed twice. Removing a handler that was never added
                // leaves the chain unchanged and throws nothing.
                this.bu = ((getProjectByIdCompletedEventHandler)(System.Delegate.Remove(this.bu, value)));
            }
        }

        /// <summary>
        /// Same pattern as above: the field bv holds the chain, Combine appends and Remove drops
        /// the last matching handler.
        /// </summary>
        public event getCustomFieldsCompletedEventHandler getCustomFieldsCompleted
        {
            add
            {
                this.bv = ((getCustomFieldsCompletedEventHandler)(System.Delegate.Combine(this.bv, value)));
            }
            remove
            {
                this.bv = ((getCustomFieldsCompletedEventHandler)(System.Delegate.Remove(this.bv, value)));
            }
        }

        public event getCommentsCompletedEventHandler getCommentsCompleted
        {
            add
            {
                this.bw = ((getCommentsCompletedEventHandler)(System.Delegate.Combine(this.bw, value)));
            }
            remove
            {
                this.bw = ((getCommentsCompletedEventHandler)(System.Delegate.Remove(this.bw, value)));
            }
        }

        public event getFavouriteFiltersCompletedEventHandler getFavouriteFiltersCompleted
        {
            add
            {
                this.bx = ((getFavouriteFiltersCompletedEventHandler)(System.Delegate.Combine(this.bx, value)));
            }
            remove
            {
                this.bx = ((getFavouriteFiltersCompletedEventHandler)(System.Delegate.Remove(this.bx, value)));
            }
        }

        /// <summary>
        /// The field names skip some letters in their sequence, here by, between bx and bz, and
        /// later ch; each event must keep its own field, because two events sharing one field would
        /// fire each other's handlers.
        /// </summary>
        public event releaseVersionCompletedEventHandler releaseVersionCompleted
        {
            add
            {
                // The cast back to releaseVersionCompletedEventHandler is needed because
                // Delegate.Combine returns System.Delegate. Combine throws if the two delegates
                // are of different types, so the field and the event must keep the same handler
                // type.
                this.bz = ((releaseVersionCompletedEventHandler)(System.Delegate.Combine(this.bz, value)));
            }
            remove
            {
                this.bz = ((releaseVersionCompletedEventHandler)(System.Delegate.Remove(this.bz, value)));
            }
        }

        public event archiveVersionCompletedEventHandler archiveVersionCompleted
        {
            add
            {
                this.ca = ((archiveVersionCompletedEventHandler)(System.Delegate.Combine(this.ca, value)));
            }
            remove
            {
                this.ca = ((archiveVersionCompletedEventHandler)(System.Delegate.Remove(this.ca, value)));
            }
        }

        public event getFieldsForEditCompletedEventHandler getFieldsForEditCompleted
        {
            add
            {
                this.cb = ((getFieldsForEditCompletedEventHandler)(System.Delegate.Combine(this.cb, value)));
            }
            remove
            {
                this.cb = ((getFieldsForEditCompletedEventHandler)(System.Delegate.Remove(this.cb, value)));
            }
        }

        public event getSubTaskIssueTypesForProjectCompletedEventHandler getSubTaskIssueTypesForProjectCompleted
        {
            add
            {
                this.cd = ((getSubTaskIssueTypesForProjectCompletedEventHandler)(System.Delegate.Combine(this.cd, value)));
            }
            remove
            {
                this.cd = ((getSubTaskIssueTypesForProjectCompletedEventHandler)(System.Delegate.Remove(this.cd, value)));
            }
        }

        public event addUserToGroupCompletedEventHandler addUserToGroupCompleted
        {
            add
            {
                this.ce = ((addUserToGroupCompletedEventHandler)(System.Delegate.Combine(this.ce, value)));
            }
            remove
            {
                this.ce = ((addUserToGroupCompletedEventHandler)(System.Delegate.Remove(this.ce, value)));
            }
        }

        public event removeUserFromGroupCompletedEventHandler removeUserFromGroupCompleted
        {
            add
            {
                this.cf = ((removeUserFromGroupCompletedEventHandler)(System.Delegate.Combine(this.cf, value)));
            }
            remove
            {
                this.cf = ((removeUserFromGroupCompletedEventHandler)(System.Delegate.Remove(this.cf, value)));
            }
        }

        public event getSecurityLevelCompletedEventHandler getSecurityLevelCompleted
        {
            add
            {
                this.cg = ((getSecurityLevelCompletedEventHandler)(System.Delegate.Combine(this.cg, value)));
            }
            remove
            {
                this.cg = ((getSecurityLevelCompletedEventHandler)(System.Delegate.Remove(this.cg, value)));
            }
        }

        /// <summary>
        /// Handlers for logoutCompleted are kept in ci like any other chain; subscribing does not
        /// start a logout, it only registers for the notification.
        /// </summary>
        public event logoutCompletedEventHandler logoutCompleted
        {
            add
            {
                this.ci = ((logoutCompletedEventHandler)(System.Delegate.Combine(this.ci, value)));
            }
            remove
            {
                this.ci = ((logoutCompletedEventHandler)(System.Delegate.Remove(this.ci, value)));
            }
        }

        public event addCommentCompletedEventHandler addCommentCompleted
        {
            add
            {
                this.cj = ((addCommentCompletedEventHandler)(System.Delegate.Combine(this.cj, value)));
            }
            remove
            {
                this.cj = ((addCommentCompletedEventHandler)(System.Delegate.Remove(this.cj, value)));
            }
        }

        public event getProjectWithSchemesByIdCompletedEventHandler getProjectWithSchemesByIdCompleted
        {
            add
            {
                this.ck = ((getProjectWithSchemesByIdCompletedEventHandler)(System.Delegate.Combine(this.ck, value)));
            }
            remove
            {
                this.ck = ((getProjectWithSchemesByIdCompletedEventHandler)(System.Delegate.Remove(this.ck, value)));
            }
        }

        public event getSecurityLevelsCompletedEventHandler getSecurityLevelsCompleted
        {
            add
            {
                this.cl = ((getSecurityLevelsCompletedEventHandler)(System.Delegate.Combine(this.cl, value)));
            }
            remove
            {
                this.cl = ((getSecurityLevelsCompletedEventHandler)(System.Delegate.Remove(this.cl, value)));
            }
        }

        public event getProjectAvatarsCompletedEventHandler getProjectAvatarsCompleted
        {
            add
            {
                this.cm = ((getProjectAvatarsCompletedEventHandler)(System.Delegate.Combine(this.cm, value)));
            }
            remove
            {
                this.cm = ((getProjectAvatarsCompletedEventHandler)(System.Delegate.Remove(this.cm, value)));
            }
        }

        /// <summary>
        /// setProjectAvatarCompleted and getProjectAvatarCompleted use separate fields, cn and co,
        /// so a handler for one never receives the other's completion even though the operations
        /// are related.
        /// </summary>
        public event setProjectAvatarCompletedEventHandler setProjectAvatarCompleted
        {
            add
            {
                this.cn = ((setProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.cn, value)));
            }
            remove
            {
                this.cn = ((setProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.cn, value)));
            }
        }

        public event getProjectAvatarCompletedEventHandler getProjectAvatarCompleted
        {
            add
            {
                this.co = ((getProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.co, value)));
            }
            remove
            {
                this.co = ((getProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.co, value)));
            }
        }

        public event deleteProjectAvatarCompletedEventHandler deleteProjectAvatarCompleted
        {
            add
            {
                this.cp = ((deleteProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.cp, value)));
            }
            remove
            {
                this.cp = ((deleteProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.cp, value)));
            }
        }

        public event getNotificationSchemesCompletedEventHandler getNotificationSchemesCompleted
        {
            add
            {
                this.cq = ((getNotificationSchemesCompletedEventHandler)(System.Delegate.Combine(this.cq, value)));
            }
            remove
            {
                this.cq = ((getNotificationSchemesCompletedEventHandler)(System.Delegate.Remove(this.cq, value)));
            }
        }

        public event getPermissionSchemesCompletedEventHandler getPermissionSchemesCompleted
        {
            add
            {
                this.cr = ((getPermissionSchemesCompletedEventHandler)(System.Delegate.Combine(this.cr, value)));
            }
            remove
            {
                this.cr = ((getPermissionSchemesCompletedEventHandler)(System.Delegate.Remove(this.cr, value)));
            }
        }

        public event getAllPermissionsCompletedEventHandler getAllPermissionsCompleted
        {
            add
            {
                this.cs = ((getAllPermissionsCompletedEventHandler)(System.Delegate.Combine(this.cs, value)));
            }
            remove
            {
                this.cs = ((getAllPermissionsCompletedEventHandler)(System.Delegate.Remove(this.cs, value)));
            }
        }

        public event createPermissionSchemeCompletedEventHandler createPermissionSchemeCompleted
        {
            add
            {
                this.ct = ((createPermissionSchemeCompletedEventHandler)(System.Delegate.Combine(this.ct, value)));
            }
            remove
            {
                this.ct = ((createPermissionSchemeCompletedEventHandler)(System.Delegate.Remove(this.ct, value)));
            }
        }

        /// <summary>
        /// addPermissionToCompleted and deletePermissionFromCompleted are paired operations, but
        /// their chains in cu and cv are independent; to watch both, subscribe to each.
        /// </summary>
        public event addPermissionToCompletedEventHandler addPermissionToCompleted
        {
            add
            {
                this.cu = ((addPermissionToCompletedEventHandler)(System.Delegate.Combine(this.cu, value)));
            }
            remove
            {
                this.cu = ((addPermissionToCompletedEventHandler)(System.Delegate.Remove(this.cu, value)));
            }
        }

        public event deletePermissionFromCompletedEventHandler deletePermissionFromCompleted
        {
            add
            {
                this.cv = ((deletePermissionFromCompletedEventHandler)(System.Delegate.Combine(this.cv, value)));
            }
            remove
            {
                this.cv = ((deletePermissionFromCompletedEventHandler)(System.Delegate.Remove(this.cv, value)));
            }
        }

        public event deletePermissionSchemeCompletedEventHandler deletePermissionSchemeCompleted
        {
            add
            {
                this.cw = ((deletePermissionSchemeCompletedEventHandler)(System.Delegate.Combine(this.cw, value)));
            }
            remove
            {
                this.cw = ((deletePermissionSchemeCompletedEventHandler)(System.Delegate.Remove(this.cw, value)));
            }
        }

        public event createIssueWithSecurityLevelCompletedEventHandler createIssueWithSecurityLevelCompleted
        {
            add
            {
                this.cx = ((createIssueWithSecurityLevelCompletedEventHandler)(System.Delegate.Combine(this.cx, value)));
            }
            remove
            {
                this.cx = ((createIssueWithSecurityLevelCompletedEventHandler)(System.Delegate.Remove(this.cx, value)));
            }
        }

        /// <summary>
        /// Last event in this part of the class; the chain is kept in cy. A new event added here
        /// needs its own private field of the matching handler type and the same Combine and Remove
        /// accessors.
        /// </summary>
        public event addAttachmentsToIssueCompletedEventHandler addAttachmentsToIssueCompleted
        {
            add
            {
                this.cy = ((addAttachmentsToIssueCompletedEventHandler)(System.Delegate.Combine(this.cy, value)));
            }
            remove
            {
                this.cy = ((addAttachmentsToIssueCompletedEventHandler)(System.Delegate.Remove(this.cy, value)));
            }
        }
    }
}
