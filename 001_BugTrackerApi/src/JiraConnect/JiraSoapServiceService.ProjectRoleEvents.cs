#pragma warning disable 1591

namespace BugTrackerApi.JiraConnect {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Outside code can only attach or detach through this event; invoking the handlers is
        /// possible only through the backing field.
        /// </summary>
        public event getAvailableActionsCompletedEventHandler getAvailableActionsCompleted {
            // Delegates are immutable, so += stores a new combined delegate in the field; a list
            // someone already read keeps its old handlers. Adding null leaves the field as it was.
            add { this.getAvailableActionsCompletedHandlers += value; }
            // Removing drops the last matching occurrence. For example, with h added twice and
            // removed once, one h remains; after the second removal the field is null.
            remove { this.getAvailableActionsCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// The accessors assign the field directly, so the field's value after an add or remove is
        /// exactly the combined result, with no other bookkeeping kept.
        /// </summary>
        public event getSubTaskIssueTypesCompletedEventHandler getSubTaskIssueTypesCompleted {
            add { this.getSubTaskIssueTypesCompletedHandlers += value; }
            remove { this.getSubTaskIssueTypesCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// Attaching the same handler twice is allowed, and a multicast delegate then calls it
        /// twice, once per occurrence.
        /// </summary>
        public event createProjectCompletedEventHandler createProjectCompleted {
            add { this.createProjectCompletedHandlers += value; }
            remove { this.createProjectCompletedHandlers -= value; }
        }
        
        public event updateProjectCompletedEventHandler updateProjectCompleted {
            add { this.updateProjectCompletedHandlers += value; }
            remove { this.updateProjectCompletedHandlers -= value; }
        }
        
        public event getProjectByKeyCompletedEventHandler getProjectByKeyCompleted {
            add { this.getProjectByKeyCompletedHandlers += value; }
            remove { this.getProjectByKeyCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// Handlers in a multicast delegate run in the order they were attached, so the earliest
        /// subscriber of this event is called first.
        /// </summary>
        public event removeAllRoleActorsByProjectCompletedEventHandler removeAllRoleActorsByProjectCompleted {
            add { this.removeAllRoleActorsByProjectCompletedHandlers += value; }
            remove { this.removeAllRoleActorsByProjectCompletedHandlers -= value; }
        }
        
        public event getPrioritiesCompletedEventHandler getPrioritiesCompleted {
            add { this.getPrioritiesCompletedHandlers += value; }
            remove { this.getPrioritiesCompletedHandlers -= value; }
        }
        
        public event getResolutionsCompletedEventHandler getResolutionsCompleted {
            add { this.getResolutionsCompletedHandlers += value; }
            remove { this.getResolutionsCompletedHandlers -= value; }
        }
        
        public event getIssueTypesCompletedEventHandler getIssueTypesCompleted {
            add { this.getIssueTypesCompletedHandlers += value; }
            remove { this.getIssueTypesCompletedHandlers -= value; }
        }
        
        public event getStatusesCompletedEventHandler getStatusesCompleted {
            add { this.getStatusesCompletedHandlers += value; }
            remove { this.getStatusesCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// Each event has its own delegate type, so a handler typed for another operation cannot be
        /// attached here, even when the two types share a signature.
        /// </summary>
        public event getIssueTypesForProjectCompletedEventHandler getIssueTypesForProjectCompleted {
            add { this.getIssueTypesForProjectCompletedHandlers += value; }
            remove { this.getIssueTypesForProjectCompletedHandlers -= value; }
        }
        
        public event getProjectRolesCompletedEventHandler getProjectRolesCompleted {
            add { this.getProjectRolesCompletedHandlers += value; }
            remove { this.getProjectRolesCompletedHandlers -= value; }
        }
        
        public event getProjectRoleCompletedEventHandler getProjectRoleCompleted {
            add { this.getProjectRoleCompletedHandlers += value; }
            remove { this.getProjectRoleCompletedHandlers -= value; }
        }
        
        public event getProjectRoleActorsCompletedEventHandler getProjectRoleActorsCompleted {
            add { this.getProjectRoleActorsCompletedHandlers += value; }
            remove { this.getProjectRoleActorsCompletedHandlers -= value; }
        }
        
        public event getDefaultRoleActorsCompletedEventHandler getDefaultRoleActorsCompleted {
            add { this.getDefaultRoleActorsCompletedHandlers += value; }
            remove { this.getDefaultRoleActorsCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// Removing a handler that was never attached leaves the field unchanged and throws
        /// nothing.
        /// </summary>
        public event removeAllRoleActorsByNameAndTypeCompletedEventHandler removeAllRoleActorsByNameAndTypeCompleted {
            add { this.removeAllRoleActorsByNameAndTypeCompletedHandlers += value; }
            remove { this.removeAllRoleActorsByNameAndTypeCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// The add accessor does not check whether the field is null: combining with a null field
        /// simply yields the new handler.
        /// </summary>
        public event deleteProjectRoleCompletedEventHandler deleteProjectRoleCompleted {
            add { this.deleteProjectRoleCompletedHandlers += value; }
            remove { this.deleteProjectRoleCompletedHandlers -= value; }
        }
        
        public event updateProjectRoleCompletedEventHandler updateProjectRoleCompleted {
            add { this.updateProjectRoleCompletedHandlers += value; }
            remove { this.updateProjectRoleCompletedHandlers -= value; }
        }
        
        public event createProjectRoleCompletedEventHandler createProjectRoleCompleted {
            add { this.createProjectRoleCompletedHandlers += value; }
            remove { this.createProjectRoleCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// A handler compares equal for removal when target and method match, so a fresh lambda
        /// with the same body will not detach an earlier one.
        /// </summary>
        public event isProjectRoleNameUniqueCompletedEventHandler isProjectRoleNameUniqueCompleted {
            add { this.isProjectRoleNameUniqueCompletedHandlers += value; }
            remove { this.isProjectRoleNameUniqueCompletedHandlers -= value; }
        }
        
        public event addActorsToProjectRoleCompletedEventHandler addActorsToProjectRoleCompleted {
            add { this.addActorsToProjectRoleCompletedHandlers += value; }
            remove { this.addActorsToProjectRoleCompletedHandlers -= value; }
        }
        
        public event removeActorsFromProjectRoleCompletedEventHandler removeActorsFromProjectRoleCompleted {
            add { this.removeActorsFromProjectRoleCompletedHandlers += value; }
            remove { this.removeActorsFromProjectRoleCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// If one handler in the list throws, the ones after it do not run for that invocation.
        /// </summary>
        public event addDefaultActorsToProjectRoleCompletedEventHandler addDefaultActorsToProjectRoleCompleted {
            add { this.addDefaultActorsToProjectRoleCompletedHandlers += value; }
            remove { this.addDefaultActorsToProjectRoleCompletedHandlers -= value; }
        }
        
        public event removeDefaultActorsFromProjectRoleCompletedEventHandler removeDefaultActorsFromProjectRoleCompleted {
            add { this.removeDefaultActorsFromProjectRoleCompletedHandlers += value; }
            remove { this.removeDefaultActorsFromProjectRoleCompletedHandlers -= value; }
        }
        
        public event getAssociatedNotificationSchemesCompletedEventHandler getAssociatedNotificationSchemesCompleted {
            add { this.getAssociatedNotificationSchemesCompletedHandlers += value; }
            remove { this.getAssociatedNotificationSchemesCompletedHandlers -= value; }
        }
        
        public event getAssociatedPermissionSchemesCompletedEventHandler getAssociatedPermissionSchemesCompleted {
            add { this.getAssociatedPermissionSchemesCompletedHandlers += value; }
            remove { this.getAssociatedPermissionSchemesCompletedHandlers -= value; }
        }
        
        /// <summary>
        /// This is the last event declared here; its accessors follow the same add and remove
        /// pattern as the others.
        /// </summary>
        public event deleteProjectCompletedEventHandler deleteProjectCompleted {
            add { this.deleteProjectCompletedHandlers += value; }
            remove { this.deleteProjectCompletedHandlers -= value; }
        }
    }
}

#pragma warning restore 1591
