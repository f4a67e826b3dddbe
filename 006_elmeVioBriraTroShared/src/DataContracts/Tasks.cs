/*
 * Data contracts for task handling. TaskTO describes either a task definition or a user's state on
 * a task. TaskUser is a grid row for a user with an email. Token groups a task id with a
 * CancellationTokenSource and a Thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using elmeVio.BriraTro.Shared.Enums;
using System.ComponentModel.DataAnnotations;
using elmeVio.BriraTro.Shared.DataContracts;
using System.Threading;

namespace elmeVio.BriraTro.Shared.DataContracts
{
    [Serializable]
    [DataContract(Namespace = "http://services.example/Services")]
    public class TaskTO
    {
        /// <summary>
        /// Only Id carries DataMember, so DataContractSerializer sends just Id and leaves every
        /// other TaskTO property out of the serialized form.
        /// </summary>
        [DataMember]
        public int Id
        { get; set; }

        public String Name
        { get; set; }

        public int Status
        { get; set; }

        public int OrderId
        { get; set; }

        public int OrderCarId
        { get; set; }

        public String PlateNumber
        { get; set; }

        public List<Tuple<int, String>> UsersFromFilial
        { get; set; }

        public String Notice
        { get; set; }

        public String Description
        { get; set; }

        public int TaskId
        { get; set; }

        public int DeadlineDays
        { get; set; }

        public DateTime Deadline
        { get; set; }

        public int PreviousTaskCount
        {get;set;}
        public int TaskTypeId { get; set; }

        /// <summary>
        /// Task-definition overload: sets TaskId, DeadlineDays, Name and TaskTypeId and leaves Id
        /// at 0.
        /// </summary>
        public TaskTO(int inTaskId, int inDeadlineDays, String inName, int taskTypeId)
        {
            TaskId = inTaskId;
            DeadlineDays = inDeadlineDays;
            Name = inName;
            TaskTypeId = taskTypeId;
        }

        /// <summary>
        /// User overload: the user's id goes into Id and the user name into Name, along with Status
        /// and Notice. It differs from the other four-argument overload only by its parameter
        /// types.
        /// </summary>
        public TaskTO(int inUserId, String inUserName, int inStatus, String inNotice)
        {
            Id = inUserId;
            Name = inUserName;
            Status = inStatus;
            Notice = inNotice;
        }

        public TaskTO()
        {
            Id = 0;
        }
    }

    /// <summary>
    /// Object for column "ItemsSource" (of DataGrid)
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://services.example/Services")]
    public class TaskUser
    {
        [DataMember]
        public int Id
        { get; set; }

        [DataMember]
        [Display(Name = "Užívateľ", Order = 3)]
        public String Name
        { get; set; }

        [DataMember]
        public String Email { get; set; }



        /// <summary>
        /// There is no parameterless constructor, so every instance built in code needs all three
        /// values.
        /// </summary>
        public TaskUser(int inUserId, String inUserName, String email)
        {
            Id = inUserId;
            Name = inUserName;
            Email = email;
        }
    }

    [Serializable]
    [DataContract(Namespace = "http://services.example/Services")]
    public class Token
    {
        [DataMember]
        public int Task_Id { get; set; }
        [DataMember]
        public CancellationTokenSource Token_Cancelation { get; set; }
        [DataMember]
        public Thread Task_thread { get; set; }

        public Token()
        {
            
        }
    }
}
