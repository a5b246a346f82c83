/*
 * Gives the SOAP client class a series of public events, each backed by a private delegate field
 * of its own handler type through explicit add and remove accessors. Subscribing passes that field
 * and the new handler to Delegate.Combine and stores the result. Unsubscribing does the same with
 * Delegate.Remove. The field therefore holds the current invocation list, or null while nothing is
 * subscribed. Nothing here invokes the fields; the accessors only maintain them, and each accessor
 * touches only its own event's field.
 */
namespace BugTrackerApi.JiraConnect
{
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        /// <summary>
        /// With explicit accessors the event has no storage of its own. Outside code can only use
        /// += and -=, and the invocation list lives in getProjectByIdCompletedHandlers.
        /// </summary>
        public event getProjectByIdCompletedEventHandler getProjectByIdCompleted
        {
            // Delegates are immutable, so Combine returns a new delegate instead of changing the
            // old one. If the field is null, it returns value itself; if value is null, it returns
            // the field unchanged, so subscribing null has no effect.
            add
            {
                // The cast is needed because Combine returns System.Delegate. Both operands have
                // the event's handler type, so the result can be cast back to it.
                this.getProjectByIdCompletedHandlers = ((getProjectByIdCompletedEventHandler)(System.Delegate.Combine(this.getProjectByIdCompletedHandlers, value)));
            }
            // Remove on a null field returns null, and removing a handler that was never added
            // returns the field unchanged. An extra -= therefore does nothing.
            remove
            {
                // When the last handler is removed, Remove returns null, and the field goes back
                // to the state it had before any subscription.
                this.getProjectByIdCompletedHandlers = ((getProjectByIdCompletedEventHandler)(System.Delegate.Remove(this.getProjectByIdCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// Same pattern as above: the field getCustomFieldsCompletedHandlers holds the chain, Combine appends and Remove drops
        /// the last matching handler.
        /// </summary>
        public event getCustomFieldsCompletedEventHandler getCustomFieldsCompleted
        {
            add
            {
                // Worked example: subscribing A, then B, then A again gives the list A, B, A, and
                // invoking it would call A twice. One -= A leaves A, B; then -= B leaves A; then
                // -= A leaves null.
                this.getCustomFieldsCompletedHandlers = ((getCustomFieldsCompletedEventHandler)(System.Delegate.Combine(this.getCustomFieldsCompletedHandlers, value)));
            }
            remove
            {
                // A multicast value is removed only if its whole invocation list appears as a
                // contiguous run in the field; otherwise the field is unchanged. With the field
                // holding A, B, C, removing the combination A, C does nothing, while removing A, B
                // leaves C.
                this.getCustomFieldsCompletedHandlers = ((getCustomFieldsCompletedEventHandler)(System.Delegate.Remove(this.getCustomFieldsCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// Handlers run in the order they were added, because Combine places the new value's
        /// invocation list after the existing one. Adding a combined delegate appends all of its
        /// entries at once.
        /// </summary>
        public event getCommentsCompletedEventHandler getCommentsCompleted
        {
            add
            {
                // Each add stores a new delegate object, so any code holding an earlier copy of
                // getCommentsCompletedHandlers keeps the old list and does not see this handler.
                this.getCommentsCompletedHandlers = ((getCommentsCompletedEventHandler)(System.Delegate.Combine(this.getCommentsCompletedHandlers, value)));
            }
            remove
            {
                this.getCommentsCompletedHandlers = ((getCommentsCompletedEventHandler)(System.Delegate.Remove(this.getCommentsCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// Remove matches by delegate equality: the same method on the same target. A lambda
        /// written a second time is a separate method, so -= with it leaves the first one
        /// subscribed.
        /// </summary>
        public event getFavouriteFiltersCompletedEventHandler getFavouriteFiltersCompleted
        {
            add
            {
                // Subscribing an instance method keeps its target object reachable for as long as
                // this client holds the delegate in getFavouriteFiltersCompletedHandlers.
                this.getFavouriteFiltersCompletedHandlers = ((getFavouriteFiltersCompletedEventHandler)(System.Delegate.Combine(this.getFavouriteFiltersCompletedHandlers, value)));
            }
            remove
            {
                this.getFavouriteFiltersCompletedHandlers = ((getFavouriteFiltersCompletedEventHandler)(System.Delegate.Remove(this.getFavouriteFiltersCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// Each event must keep its own field, because two events sharing one field would fire
        /// each other's handlers.
        /// </summary>
        public event releaseVersionCompletedEventHandler releaseVersionCompleted
        {
            add
            {
                // The field is read, combined and written back in one statement. The stored list
                // is what the next add or remove on this event starts from.
                this.releaseVersionCompletedHandlers = ((releaseVersionCompletedEventHandler)(System.Delegate.Combine(this.releaseVersionCompletedHandlers, value)));
            }
            remove
            {
                this.releaseVersionCompletedHandlers = ((releaseVersionCompletedEventHandler)(System.Delegate.Remove(this.releaseVersionCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// archiveVersionCompleted and releaseVersionCompleted have distinct handler types. A
        /// delegate instance of one type cannot be passed to the other event, though one method can
        /// be converted to both if its signature fits each.
        /// </summary>
        public event archiveVersionCompletedEventHandler archiveVersionCompleted
        {
            add
            {
                this.archiveVersionCompletedHandlers = ((archiveVersionCompletedEventHandler)(System.Delegate.Combine(this.archiveVersionCompletedHandlers, value)));
            }
            remove
            {
                this.archiveVersionCompletedHandlers = ((archiveVersionCompletedEventHandler)(System.Delegate.Remove(this.archiveVersionCompletedHandlers, value)));
            }
        }

        public event getFieldsForEditCompletedEventHandler getFieldsForEditCompleted
        {
            add
            {
                // Only a getFieldsForEditCompletedEventHandler can be combined here, so the
                // field's list never mixes delegate types, and the cast back from Combine cannot
                // fail.
                this.getFieldsForEditCompletedHandlers = ((getFieldsForEditCompletedEventHandler)(System.Delegate.Combine(this.getFieldsForEditCompletedHandlers, value)));
            }
            remove
            {
                this.getFieldsForEditCompletedHandlers = ((getFieldsForEditCompletedEventHandler)(System.Delegate.Remove(this.getFieldsForEditCompletedHandlers, value)));
            }
        }

        public event getSubTaskIssueTypesForProjectCompletedEventHandler getSubTaskIssueTypesForProjectCompleted
        {
            add
            {
                // Subscribing the same handler to this event and to the other events leaves an
                // independent entry in each field, and each must be removed separately.
                this.getSubTaskIssueTypesForProjectCompletedHandlers = ((getSubTaskIssueTypesForProjectCompletedEventHandler)(System.Delegate.Combine(this.getSubTaskIssueTypesForProjectCompletedHandlers, value)));
            }
            remove
            {
                this.getSubTaskIssueTypesForProjectCompletedHandlers = ((getSubTaskIssueTypesForProjectCompletedEventHandler)(System.Delegate.Remove(this.getSubTaskIssueTypesForProjectCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// addUserToGroupCompleted and removeUserFromGroupCompleted keep separate lists. Removing a
        /// handler from one does nothing to the other, even when the same method is subscribed to
        /// both.
        /// </summary>
        public event addUserToGroupCompletedEventHandler addUserToGroupCompleted
        {
            add
            {
                this.addUserToGroupCompletedHandlers = ((addUserToGroupCompletedEventHandler)(System.Delegate.Combine(this.addUserToGroupCompletedHandlers, value)));
            }
            remove
            {
                this.addUserToGroupCompletedHandlers = ((addUserToGroupCompletedEventHandler)(System.Delegate.Remove(this.addUserToGroupCompletedHandlers, value)));
            }
        }

        public event removeUserFromGroupCompletedEventHandler removeUserFromGroupCompleted
        {
            add
            {
                this.removeUserFromGroupCompletedHandlers = ((removeUserFromGroupCompletedEventHandler)(System.Delegate.Combine(this.removeUserFromGroupCompletedHandlers, value)));
            }
            remove
            {
                this.removeUserFromGroupCompletedHandlers = ((removeUserFromGroupCompletedEventHandler)(System.Delegate.Remove(this.removeUserFromGroupCompletedHandlers, value)));
            }
        }

        public event getSecurityLevelCompletedEventHandler getSecurityLevelCompleted
        {
            add
            {
                // getSecurityLevelCompleted and getSecurityLevelsCompleted further down differ
                // only by one letter but have different handler types and fields. Subscribing to
                // the wrong one compiles only if the method fits that event's delegate signature.
                this.getSecurityLevelCompletedHandlers = ((getSecurityLevelCompletedEventHandler)(System.Delegate.Combine(this.getSecurityLevelCompletedHandlers, value)));
            }
            remove
            {
                this.getSecurityLevelCompletedHandlers = ((getSecurityLevelCompletedEventHandler)(System.Delegate.Remove(this.getSecurityLevelCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// Handlers for logoutCompleted are kept in logoutCompletedHandlers like any other chain; subscribing does not
        /// start a logout, it only registers for the notification.
        /// </summary>
        public event logoutCompletedEventHandler logoutCompleted
        {
            add
            {
                this.logoutCompletedHandlers = ((logoutCompletedEventHandler)(System.Delegate.Combine(this.logoutCompletedHandlers, value)));
            }
            remove
            {
                this.logoutCompletedHandlers = ((logoutCompletedEventHandler)(System.Delegate.Remove(this.logoutCompletedHandlers, value)));
            }
        }

        public event addCommentCompletedEventHandler addCommentCompleted
        {
            add
            {
                // An anonymous handler subscribed here can only be removed later by passing the
                // same delegate instance to -=, so code that needs to unsubscribe must keep a
                // reference to it.
                this.addCommentCompletedHandlers = ((addCommentCompletedEventHandler)(System.Delegate.Combine(this.addCommentCompletedHandlers, value)));
            }
            remove
            {
                this.addCommentCompletedHandlers = ((addCommentCompletedEventHandler)(System.Delegate.Remove(this.addCommentCompletedHandlers, value)));
            }
        }

        public event getProjectWithSchemesByIdCompletedEventHandler getProjectWithSchemesByIdCompleted
        {
            add
            {
                // getProjectWithSchemesByIdCompleted is stored apart from getProjectByIdCompleted.
                // A handler on one is not called through the other's field.
                this.getProjectWithSchemesByIdCompletedHandlers = ((getProjectWithSchemesByIdCompletedEventHandler)(System.Delegate.Combine(this.getProjectWithSchemesByIdCompletedHandlers, value)));
            }
            remove
            {
                this.getProjectWithSchemesByIdCompletedHandlers = ((getProjectWithSchemesByIdCompletedEventHandler)(System.Delegate.Remove(this.getProjectWithSchemesByIdCompletedHandlers, value)));
            }
        }

        public event getSecurityLevelsCompletedEventHandler getSecurityLevelsCompleted
        {
            add
            {
                this.getSecurityLevelsCompletedHandlers = ((getSecurityLevelsCompletedEventHandler)(System.Delegate.Combine(this.getSecurityLevelsCompletedHandlers, value)));
            }
            remove
            {
                this.getSecurityLevelsCompletedHandlers = ((getSecurityLevelsCompletedEventHandler)(System.Delegate.Remove(this.getSecurityLevelsCompletedHandlers, value)));
            }
        }

        public event getProjectAvatarsCompletedEventHandler getProjectAvatarsCompleted
        {
            add
            {
                // getProjectAvatarsCompleted, with the plural name, has its own field, separate
                // from getProjectAvatarCompleted and the other single-avatar events below.
                this.getProjectAvatarsCompletedHandlers = ((getProjectAvatarsCompletedEventHandler)(System.Delegate.Combine(this.getProjectAvatarsCompletedHandlers, value)));
            }
            remove
            {
                this.getProjectAvatarsCompletedHandlers = ((getProjectAvatarsCompletedEventHandler)(System.Delegate.Remove(this.getProjectAvatarsCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// setProjectAvatarCompleted and getProjectAvatarCompleted use separate fields, setProjectAvatarCompletedHandlers and getProjectAvatarCompletedHandlers,
        /// so a handler for one never receives the other's completion even though the operations
        /// are related.
        /// </summary>
        public event setProjectAvatarCompletedEventHandler setProjectAvatarCompleted
        {
            add
            {
                this.setProjectAvatarCompletedHandlers = ((setProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.setProjectAvatarCompletedHandlers, value)));
            }
            remove
            {
                this.setProjectAvatarCompletedHandlers = ((setProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.setProjectAvatarCompletedHandlers, value)));
            }
        }

        public event getProjectAvatarCompletedEventHandler getProjectAvatarCompleted
        {
            add
            {
                this.getProjectAvatarCompletedHandlers = ((getProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.getProjectAvatarCompletedHandlers, value)));
            }
            remove
            {
                this.getProjectAvatarCompletedHandlers = ((getProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.getProjectAvatarCompletedHandlers, value)));
            }
        }

        public event deleteProjectAvatarCompletedEventHandler deleteProjectAvatarCompleted
        {
            add
            {
                // As with the other removals, once the last delegate leaves
                // deleteProjectAvatarCompletedHandlers, the field is null rather than an empty
                // delegate.
                this.deleteProjectAvatarCompletedHandlers = ((deleteProjectAvatarCompletedEventHandler)(System.Delegate.Combine(this.deleteProjectAvatarCompletedHandlers, value)));
            }
            remove
            {
                this.deleteProjectAvatarCompletedHandlers = ((deleteProjectAvatarCompletedEventHandler)(System.Delegate.Remove(this.deleteProjectAvatarCompletedHandlers, value)));
            }
        }

        public event getNotificationSchemesCompletedEventHandler getNotificationSchemesCompleted
        {
            add
            {
                // Combine with a null field simply returns value, so the first subscription stores
                // the caller's delegate itself rather than a copy.
                this.getNotificationSchemesCompletedHandlers = ((getNotificationSchemesCompletedEventHandler)(System.Delegate.Combine(this.getNotificationSchemesCompletedHandlers, value)));
            }
            remove
            {
                this.getNotificationSchemesCompletedHandlers = ((getNotificationSchemesCompletedEventHandler)(System.Delegate.Remove(this.getNotificationSchemesCompletedHandlers, value)));
            }
        }

        public event getPermissionSchemesCompletedEventHandler getPermissionSchemesCompleted
        {
            add
            {
                // getPermissionSchemesCompleted and getAllPermissionsCompleted below are separate
                // chains, each reached only through its own event.
                this.getPermissionSchemesCompletedHandlers = ((getPermissionSchemesCompletedEventHandler)(System.Delegate.Combine(this.getPermissionSchemesCompletedHandlers, value)));
            }
            remove
            {
                this.getPermissionSchemesCompletedHandlers = ((getPermissionSchemesCompletedEventHandler)(System.Delegate.Remove(this.getPermissionSchemesCompletedHandlers, value)));
            }
        }

        public event getAllPermissionsCompletedEventHandler getAllPermissionsCompleted
        {
            add
            {
                this.getAllPermissionsCompletedHandlers = ((getAllPermissionsCompletedEventHandler)(System.Delegate.Combine(this.getAllPermissionsCompletedHandlers, value)));
            }
            remove
            {
                this.getAllPermissionsCompletedHandlers = ((getAllPermissionsCompletedEventHandler)(System.Delegate.Remove(this.getAllPermissionsCompletedHandlers, value)));
            }
        }

        public event createPermissionSchemeCompletedEventHandler createPermissionSchemeCompleted
        {
            add
            {
                // createPermissionSchemeCompleted and deletePermissionSchemeCompleted further down
                // use separate fields. A handler attached to creation is not removed by -= on
                // deletion.
                this.createPermissionSchemeCompletedHandlers = ((createPermissionSchemeCompletedEventHandler)(System.Delegate.Combine(this.createPermissionSchemeCompletedHandlers, value)));
            }
            remove
            {
                this.createPermissionSchemeCompletedHandlers = ((createPermissionSchemeCompletedEventHandler)(System.Delegate.Remove(this.createPermissionSchemeCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// addPermissionToCompleted and deletePermissionFromCompleted are paired operations, but
        /// their chains in addPermissionToCompletedHandlers and deletePermissionFromCompletedHandlers are independent; to watch both, subscribe to each.
        /// </summary>
        public event addPermissionToCompletedEventHandler addPermissionToCompleted
        {
            add
            {
                this.addPermissionToCompletedHandlers = ((addPermissionToCompletedEventHandler)(System.Delegate.Combine(this.addPermissionToCompletedHandlers, value)));
            }
            remove
            {
                this.addPermissionToCompletedHandlers = ((addPermissionToCompletedEventHandler)(System.Delegate.Remove(this.addPermissionToCompletedHandlers, value)));
            }
        }

        public event deletePermissionFromCompletedEventHandler deletePermissionFromCompleted
        {
            add
            {
                this.deletePermissionFromCompletedHandlers = ((deletePermissionFromCompletedEventHandler)(System.Delegate.Combine(this.deletePermissionFromCompletedHandlers, value)));
            }
            remove
            {
                this.deletePermissionFromCompletedHandlers = ((deletePermissionFromCompletedEventHandler)(System.Delegate.Remove(this.deletePermissionFromCompletedHandlers, value)));
            }
        }

        public event deletePermissionSchemeCompletedEventHandler deletePermissionSchemeCompleted
        {
            add
            {
                // The same handler subscribed twice here must be removed twice; each -= drops one
                // entry, counting from the most recently added.
                this.deletePermissionSchemeCompletedHandlers = ((deletePermissionSchemeCompletedEventHandler)(System.Delegate.Combine(this.deletePermissionSchemeCompletedHandlers, value)));
            }
            remove
            {
                this.deletePermissionSchemeCompletedHandlers = ((deletePermissionSchemeCompletedEventHandler)(System.Delegate.Remove(this.deletePermissionSchemeCompletedHandlers, value)));
            }
        }

        public event createIssueWithSecurityLevelCompletedEventHandler createIssueWithSecurityLevelCompleted
        {
            add
            {
                // createIssueWithSecurityLevelCompletedHandlers changes only through these
                // accessors, so its content reflects the exact sequence of += and -= calls made on
                // this event.
                this.createIssueWithSecurityLevelCompletedHandlers = ((createIssueWithSecurityLevelCompletedEventHandler)(System.Delegate.Combine(this.createIssueWithSecurityLevelCompletedHandlers, value)));
            }
            remove
            {
                this.createIssueWithSecurityLevelCompletedHandlers = ((createIssueWithSecurityLevelCompletedEventHandler)(System.Delegate.Remove(this.createIssueWithSecurityLevelCompletedHandlers, value)));
            }
        }

        /// <summary>
        /// Last event in this part of the class; the chain is kept in addAttachmentsToIssueCompletedHandlers. A new event added here
        /// needs its own private field of the matching handler type and the same Combine and Remove
        /// accessors.
        /// </summary>
        public event addAttachmentsToIssueCompletedEventHandler addAttachmentsToIssueCompleted
        {
            add
            {
                // The cast and the Combine call use addAttachmentsToIssueCompletedEventHandler
                // throughout, matching the field's declared type, as in every accessor above.
                this.addAttachmentsToIssueCompletedHandlers = ((addAttachmentsToIssueCompletedEventHandler)(System.Delegate.Combine(this.addAttachmentsToIssueCompletedHandlers, value)));
            }
            remove
            {
                this.addAttachmentsToIssueCompletedHandlers = ((addAttachmentsToIssueCompletedEventHandler)(System.Delegate.Remove(this.addAttachmentsToIssueCompletedHandlers, value)));
            }
        }
    }
}
