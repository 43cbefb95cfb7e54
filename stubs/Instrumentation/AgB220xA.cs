// Stand-in: the switching matrix interfaces (B2200A/B2201A, E5250A) and its CMU compensation.
using System;
using Agilent.BELDEREX.DataModels;

namespace Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface
{
    public interface IMatrixConfiguration
    {
        string Model { get; }
        IDescriptor ModelName { get; }
        IQualifiedDouble GpibAddress { get; set; }
        IQualifiedDouble[] GpibAddressCandidates { get; }
        IInputPortSet InputPorts { get; }
        ICmuCompensation CmuCompensation { get; }
        void Poll();
        void PerformSelfTest();
        void Setup();
        void StoreAsHwProfile();
    }

    public interface IInputPortSet
    {
        int Count { get; }
        IInputPort this[int i] { get; }
    }

    public interface ISwmInputDescriptor
    {
        int PortNumber { get; }
    }

    public interface IInputPort
    {
        ISwmInputDescriptor Port { get; }
        IDescriptor AssignedResource { get; }
        IDescriptorSet ResourceCandidates { get; }
        void AssignResource(string script);
    }

    public interface IMasterInputPort : IInputPort
    {
        bool Coupled { get; set; }
    }

    public interface IKelvinMasterInputPort : IMasterInputPort { }

    public interface ICmuMasterInputPort : IMasterInputPort { }

    public interface ISlaveInputPort : IInputPort
    {
        bool Coupled { get; }
    }

    public interface ICmuCompensation
    {
        ICmuCompensator Working { get; set; }
        ICmuCompensator NullCompensator { get; }
        ICmuDefaultCompensator DefaultCompensator { get; }
        ICmuUserCompensator UserCompensator { get; }
        ICmuE5250ACompensator E5250ACompensator { get; }
        void Setup();
    }

    public interface ICmuCompensator
    {
        bool Enabled { get; }
    }

    public interface ICmuDefaultCompensator : ICmuCompensator
    {
        string DutInterface { get; set; }
        string[] DutInterfaces { get; }
        string Cable { get; set; }
        string[] Cables { get; }
    }

    public interface ICmuUserCompensator : ICmuCompensator
    {
        string Path { get; set; }
    }

    public interface ICmuE5250ACompensator : ICmuCompensator
    {
        string Path { get; set; }
        IQualifiedDouble TriaxialLength { get; set; }
        IQualifiedDouble[] TriaxialLengths { get; }
        IQualifiedDouble UserTriaxialLength { get; set; }
        IQualifiedDouble[] UserTriaxialLengths { get; }
        IQualifiedDouble UserCoaxialLength { get; set; }
        IQualifiedDouble[] UserCoaxialLengths { get; }
    }

    /// <summary>A matrix operation failed.</summary>
    public class MatrixGeneralException : Exception
    {
        public MatrixGeneralException(string message) : base(message) { }
    }
}
