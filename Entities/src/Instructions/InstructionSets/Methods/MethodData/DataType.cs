/*
 * Lists every quantity a method can record or derive: time, current, potential, charge, impedance
 * and permittivity forms, fit and KK curves, and per-cycle battery figures. Most members carry a
 * Description attribute that holds the label shown for them. Every member's number is set
 * explicitly, so reordering the list leaves existing numbers unchanged. A new member therefore
 * needs a number that no other member uses.
 */
using System.ComponentModel;

namespace Entities.Instructions.InstructionSets.Methods.MethodData;

public enum DataType
{
    /// <summary>
    /// Undefined is 0, the default of an unset DataType field, and its label is "None".
    /// </summary>
    [Description("None")] Undefined = 0,
    [Description("Time")] Time = 1,
    /// <summary>
    /// RelativeTime has the same "Time" label as Time, so code that must tell them apart has to
    /// compare members, not label text.
    /// </summary>
    [Description("Time")] RelativeTime = 2,
    [Description("Current (I)")] Current = 3,
    [Description("I density")] CurrentDensity = 4,
    /// <summary>
    /// Logarithmic forms are separate members with their own labels and numbers, not a flag on the
    /// linear quantity.
    /// </summary>
    [Description("log(I)")] LogCurrent = 5,
    [Description("log(I density)")] LogCurrentDensity = 6,
    [Description("I2")] Current2 = 7,
    [Description("Potential (E)")] Potential = 8,
    [Description("E*")] PotentialCorrection = 9,
    [Description("Charge (Q)")] Charge = 10,
    [Description("Capacity")] Capacity = 11,
    [Description("∆t/∆E")] DeltaTimeDeltaE = 12,
    [Description("Rp")] PolarizationResistance = 13,
    [Description("CR")] CorrosionRate = 14,
    [Description("Analog input (T)")] AnalogInputTemperature = 15,
    [Description("Analog input (V)")] AnalogInputVoltage = 16,
    /// <summary>
    /// These three analog-input members have no Description attribute, unlike their neighbours.
    /// </summary>
    AnalogInputPotential = 17,
    AnalogInputCurrent = 18,
    AnalogInputTime = 19,
    [Description("Energy")] Energy = 20,
    [Description("Power")] Power = 21,
    [Description("∆Q/∆E")] DeltaQDeltaE = 22,
    [Description("Frequency (f)")] Frequency = 23,
    [Description("log(f)")] LogFrequency = 24,
    [Description("KK log(f)")] KKLogFrequency = 25,
    [Description("Z\'")] Z1 = 26,
    [Description("-Z\'\'")] NegativeZ2 = 27,
    [Description("|Z|")] ZAbsolute = 28,
    [Description("log(|Z|)")] LogZAbsolute = 29,
    [Description("Phase (ϕ)")] Phase = 30,
    [Description("THD")] THD = 31,
    [Description("TLE")] TLE = 32,
    [Description("Rs")] Rs = 33,
    [Description("Cs")] Cs = 34,
    [Description("Y\'")] Y1 = 35,
    [Description("Y\'\'")] Y2 = 36,
    [Description("ε\'")] Epsilon1 = 37,
    [Description("ε\'\'")] Epsilon2 = 38,
    [Description("log(ε\')")] LogEpsilon1 = 39,
    [Description("log(ε\'\')")] LogEpsilon2 = 40,
    [Description("tan(∆)")] TanDelta = 41,
    [Description("Cs/C0")] CsC0 = 42,
    [Description("Cole\'")] Cole1 = 43,
    [Description("Cole\'\'")] Cole2 = 44,
    /// <summary>
    /// Members labelled fit or KK match measured quantities such as Z', -Z'' and log(|Z|), each
    /// under its own number.
    /// </summary>
    [Description("fit Z\'")] FitZ1 = 45,
    [Description("KK Z\'")] KKZ1 = 46,
    [Description("fit -Z\'\'")] FitNegativeZ2 = 47,
    [Description("KK -Z\'\'")] KKNegativeZ2 = 48,
    [Description("fit F")] FitFrequency = 49,
    [Description("fit log(|Z|)")] FitLogZAbsolute = 50,
    [Description("fit Y\'")] FitY1 = 51,
    [Description("fit Y\'\'")] FitY2 = 52,
    [Description("fit log(F)")] FitLogFrequency = 53,
    [Description("fit phase (ϕ)")] FitPhase = 54,
    /// <summary>
    /// From Cycle onward the members are cycle-level figures: energy, capacity, capacitance and
    /// efficiency.
    /// </summary>
    [Description("Cycle")] Cycle = 55,
    [Description("Charge energy")] EnergyCharge = 56,
    [Description("Discharge energy")] EnergyDischarge = 57,
    [Description("Capacitance")] CsCycle = 58,
    [Description("Charge capacity")] ChargeCapacity = 59,
    [Description("Discharge capacity")] DischargeCapacity = 60,
    [Description("Energy efficiency")] EnergyEfficiency = 61,
    [Description("Charge efficiency")] ChargeEfficiency = 62,
    [Description("Gravimetric charge capacity")] ChargeCapacityWeight = 63,
    [Description("Gravimetric discharge capacity")] DischargeCapacityWeight = 64,
    [Description("Charge capacity per volume")] ChargeCapacityVolume = 65,
    [Description("Discharge capacity per volume")] DischargeCapacityVolume = 66,
    /// <summary>
    /// Open-circuit voltage of a cycling measurement, which has a single cycle.
    /// </summary>
    [Description("OCV")] Ocv = 67,
}
