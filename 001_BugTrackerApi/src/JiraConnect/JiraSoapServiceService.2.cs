#pragma warning disable 1591

namespace BugTrackerApi.JiraConnect {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event here has explicit accessors, so its handlers are kept in the named field and
        /// not in a compiler-generated one. Code that raises the event must read that same field,
        /// or subscribers are never called.
        /// </summary>
        public event getAvailableActionsCompletedEventHandler getAvailableActionsCompleted {
            // Delegate += builds a new combined delegate. Adding the same handler twice makes it
            // run twice per completion.
            add { this.ar += value; }
            // Removal takes off the last matching occurrence only. Removing a handler that was
            // never added leaves the list unchanged, and removing the last one sets the field to
            // null, so a raiser must check for null.
            remove { this.ar -= value; }
        }
        
        /// <summary>
        /// Each event maps to a distinct field. If two events shared one field, each would fire the
        /// other's handlers, so a new event needs a field of its own.
        /// </summary>
        public event getSubTaskIssueTypesCompletedEventHandler getSubTaskIssueTypesCompleted {
            add { this.at += value; }
            remove { this.at -= value; }
        }
        
        public event createProjectCompletedEventHandler createProjectCompleted {
            add { this.au += value; }
            remove { this.au -= value; }
        }
        
        public event updateProjectCompletedEventHandler updateProjectCompleted {
            add { this.av += value; }
            remove { this.av -= value; }
        }
        
        public event getProjectByKeyCompletedEventHandler getProjectByKeyCompleted {
            add { this.aw += value; }
            remove { this.aw -= value; }
        }
        
        /// <summary>
        /// This event and removeAllRoleActorsByNameAndTypeCompleted are separate notices with
        /// separate fields. Handlers for one are not told when the other call completes.
        /// </summary>
        public event removeAllRoleActorsByProjectCompletedEventHandler removeAllRoleActorsByProjectCompleted {
            add { this.ax += value; }
            remove { this.ax -= value; }
        }
        
        public event getPrioritiesCompletedEventHandler getPrioritiesCompleted {
            add { this.ay += value; }
            remove { this.ay -= value; }
        }
        
        public event getResolutionsCompletedEventHandler getResolutionsCompleted {
            add { this.az += value; }
            remove { this.az -= value; }
        }
        
        public event getIssueTypesCompletedEventHandler getIssueTypesCompleted {
            add { this.ba += value; }
            remove { this.ba -= value; }
        }
        
        public event getStatusesCompletedEventHandler getStatusesCompleted {
            add { this.bb += value; }
            remove { this.bb -= value; }
        }
        
        public event getIssueTypesForProjectCompletedEventHandler getIssueTypesForProjectCompleted {
            add { this.bc += value; }
            remove { this.bc -= value; }
        }
        
        public event getProjectRolesCompletedEventHandler getProjectRolesCompleted {
            add { this.bd += value; }
            remove { this.bd -= value; }
        }
        
        public event getProjectRoleCompletedEventHandler getProjectRoleCompleted {
            add { this.be += value; }
            remove { this.be -= value; }
        }
        
        public event getProjectRoleActorsCompletedEventHandler getProjectRoleActorsCompleted {
            add { this.bf += value; }
            remove { this.bf -= value; }
        }
        
        public event getDefaultRoleActorsCompletedEventHandler getDefaultRoleActorsCompleted {
            add { this.bg += value; }
            remove { this.bg -= value; }
        }
        
        public event removeAllRoleActorsByNameAndTypeCompletedEventHandler removeAllRoleActorsByNameAndTypeCompleted {
            add { this.bh += value; }
            remove { this.bh -= value; }
        }
        
        /// <summary>
        /// The delete, update and create role events each keep their own subscriber list.
        /// Subscribing to one never covers the others.
        /// </summary>
        public event deleteProjectRoleCompletedEventHandler deleteProjectRoleCompleted {
            add { this.bj += value; }
            remove { this.bj -= value; }
        }
        
        public event updateProjectRoleCompletedEventHandler updateProjectRoleCompleted {
            add { this.bk += value; }
            remove { this.bk -= value; }
        }
        
        public event createProjectRoleCompletedEventHandler createProjectRoleCompleted {
            add { this.bl += value; }
            remove { this.bl -= value; }
        }
        
        public event isProjectRoleNameUniqueCompletedEventHandler isProjectRoleNameUniqueCompleted {
            add { this.bm += value; }
            remove { this.bm -= value; }
        }
        
        public event addActorsToProjectRoleCompletedEventHandler addActorsToProjectRoleCompleted {
            add { this.bn += value; }
            remove { this.bn -= value; }
        }
        
        public event removeActorsFromProjectRoleCompletedEventHandler removeActorsFromProjectRoleCompleted {
            add { this.bo += value; }
            remove { this.bo -= value; }
        }
        
        public event addDefaultActorsToProjectRoleCompletedEventHandler addDefaultActorsToProjectRoleCompleted {
            add { this.bp += value; }
            remove { this.bp -= value; }
        }
        
        public event removeDefaultActorsFromProjectRoleCompletedEventHandler removeDefaultActorsFromProjectRoleCompleted {
            add { this.bq += value; }
            remove { this.bq -= value; }
        }
        
        public event getAssociatedNotificationSchemesCompletedEventHandler getAssociatedNotificationSchemesCompleted {
            add { this.br += value; }
            remove { this.br -= value; }
        }
        
        public event getAssociatedPermissionSchemesCompletedEventHandler getAssociatedPermissionSchemesCompleted {
            add { this.bs += value; }
            remove { this.bs -= value; }
        }
        
        /// <summary>
        /// Like the rest, these accessors take no lock. Adding and removing here while another
        /// thread raises the event follows plain delegate field semantics.
        /// </summary>
        public event deleteProjectCompletedEventHandler deleteProjectCompleted {
            add { this.bt += value; }
            remove { this.bt -= value; }
        }
    }
}

#pragma warning restore 1591
