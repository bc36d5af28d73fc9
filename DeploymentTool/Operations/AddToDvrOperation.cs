/*
 * Defines the add-to-DVR device operation. It passes OperationType.AddToDvr and the device to
 * OperationBase, and fixes a priority of 10 and a ten-minute timeout, which
 * OperationBase.CheckTimeout compares with the time elapsed since Start.
 */
using System;

namespace DeploymentTool.Operations
{
    public class AddToDvrOperation:OperationBase
    {
        public AddToDvrOperation(Connection.IConnection connection, Device device)
            : base(connection, OperationType.AddToDvr, device)
        {
            
        }

        /// <summary>
        /// Priority
        /// </summary>
        public override int Priority
        {
            get
            {
                return 10;
            }
        }

               
        /// <summary>
        /// Timeout for complete operation. 
        /// </summary>
        public override TimeSpan Timeout
        {
            get
            {
                // TimeSpan takes hours, minutes and seconds, so 0, 10, 0 is ten minutes.
                return new TimeSpan(0, 10, 0);
            }
        }

        /// <summary>
        /// String representation of Operation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Gives, for example, "AddToDvrOperation; Priority: 10; Timeout: 00:10:00;", with
            // GetType reporting the runtime class name.
            return string.Format("{0}; Priority: {1}; Timeout: {2};",
                this.GetType().Name,
                this.Priority,
                this.Timeout);
        }        
    }
}
