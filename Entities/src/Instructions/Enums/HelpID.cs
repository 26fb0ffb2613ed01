/*
 * Lists the numeric help topic identifiers for the instruction entities, one member per topic.
 * Section comments sort them into techniques, bipotentiostat options, a procedure template and
 * procedure commands (instrument setup, technique set and run, flow control, data output). Script
 * commands and technique setting parameters follow. Each member's value is the number spelled out
 * in its own name, so casting a member to int gives the topic number with no lookup table. The
 * file holds no methods or shared state.
 */
namespace Entities.Instructions.Enums;
#pragma warning disable CA1069 // Do not duplicate error codes
/// <summary>
/// Backed by int with every value set explicitly. The suppressed CA1069 warning concerns duplicate
/// values, but the values shown here are all distinct, so each number maps back to a single member.
/// The name pads to four digits while the value does not: (int)HelpID.HLPID_0401 is 401, but
/// ToString() gives "HLPID_0401". Code that builds or parses topic names must therefore add or
/// strip the leading zero itself.
/// </summary>
public enum HelpID : int {

    // PStat - Technique
    HLPID_0401 = 401,
    /// <summary>
    /// Declaration order is not numeric order: 410–470 come before 403. Enum.GetValues returns
    /// members sorted by value, so a list built from it will not match the order of this file.
    /// </summary>
    HLPID_0410 = 410,
    HLPID_0430 = 430,
    HLPID_0445 = 445,
    HLPID_0460 = 460,
    HLPID_0470 = 470,
    HLPID_0403 = 403,
    HLPID_0405 = 405,
    HLPID_0407 = 407,
    HLPID_0409 = 409,
    HLPID_0412 = 412,
    HLPID_0414 = 414,
    HLPID_0416 = 416,
    HLPID_0418 = 418,
    HLPID_0422 = 422,
    HLPID_0424 = 424,
    HLPID_0426 = 426,
    HLPID_0428 = 428,
    HLPID_0429 = 429,
    HLPID_0448 = 448,
    HLPID_0449 = 449,
    HLPID_0451 = 451,
    HLPID_0452 = 452,
    HLPID_0454 = 454,
    HLPID_0455 = 455,
    HLPID_0456 = 456,
    HLPID_0458 = 458,
    HLPID_0462 = 462,
    HLPID_0464 = 464,
    HLPID_0466 = 466,
    HLPID_0468 = 468,
    HLPID_0472 = 472,
    HLPID_0474 = 474,
    HLPID_0476 = 476,
    HLPID_0478 = 478,
    HLPID_0480 = 480,
    HLPID_0482 = 482,
    HLPID_0484 = 484,

    // PStat - Option and Module - Bipotentiostat
    HLPID_3010 = 3010, // Bipot: TDC-INIT
    HLPID_3011 = 3011, // Bipot: Chrono TDC CCA
    HLPID_3012 = 3012, // Bipot: Chrono TDC CV/GV
    HLPID_3013 = 3013, // Bipot: Chrono TDC CVA
    HLPID_3014 = 3014, // Bipot: Chrono TDC SCV
    HLPID_3015 = 3015, // Bipot: Chrono TDC SCP

    // GSTAT - Procedure template
    HLPID_1000 = 1000, // General overview of the table structure.

    // PStat -  Procedure Command - INSTRUMENT-CFG
    HLPID_2010 = 2010, // CONNECT DEVICE
    /// <summary>
    /// Members 2020, 2021 and 2030 carry the same label text. They are still distinct values, so
    /// each resolves to its own topic, and code must select them by value rather than by label.
    /// </summary>
    HLPID_2020 = 2020, // INIT CHANNEL -- This command initiates the channel
    HLPID_2021 = 2021, // INIT CHANNEL -- This command initiates the channel
    HLPID_2022 = 2022, // RESET CHANNEL
    HLPID_2024 = 2024, // INIT TOOLKIT
    HLPID_2025 = 2025, // RESET TOOLKIT Command
    HLPID_2030 = 2030, // INIT CHANNEL -- This command initiates the channel
    HLPID_2035 = 2035, // INIT BIPOT
    HLPID_2045 = 2045, // RESET CHANNEL
    HLPID_2050 = 2050, // INIT MODULE
    HLPID_2055 = 2055, // SET BOOSTER
    HLPID_2057 = 2057, // SET GAIN
    HLPID_2058 = 2058, // SET GAIN FILTER
    HLPID_2059 = 2059, // SET POTENTIAL FILTER
    HLPID_2060 = 2060, // SET RANGE SELECT
    HLPID_2065 = 2065, // SET STEP SELECT COMMAND
    HLPID_2070 = 2070, // SET AC FILTER
    HLPID_2075 = 2075, // SET ELECTROMETER
    HLPID_2078 = 2078, // SAVE CONFIGURATION

    // PStat -  Procedure Command - TECHNIQUE-SET
    HLPID_2080 = 2080, // CST SET
    HLPID_2085 = 2085, // CPSET
    HLPID_2087 = 2087, // DCS SET
    HLPID_2090 = 2090, // GALVSET
    HLPID_2093 = 2093, // GVT SET
    HLPID_2094 = 2094, // OCP  SET
    HLPID_2098 = 2098, // SWV SET
    HLPID_2099 = 2099, // CAN Set
    HLPID_2101 = 2101, // PCD Set
    HLPID_2103 = 2103, // PULS Set
    HLPID_2105 = 2105, // NPULS Set
    HLPID_2107 = 2107, // DCLEVIS Set
    HLPID_2110 = 2110, // FIAT SET
    HLPID_2121 = 2121, // EIS Set
    HLPID_2122 = 2122, // ECELL Set
    /// <summary>
    /// Has no label, unlike its neighbours. Its value still falls inside the 2080–2130
    /// technique-set range.
    /// </summary>
    HLPID_2127 = 2127,
    HLPID_2130 = 2130, // PEIS Set

    //PStat - Procedure Command - TECHNIQUE-RUN
    HLPID_2135 = 2135, // CST RUN
    HLPID_2137 = 2137, // CP RUN
    HLPID_2139 = 2139, // DCS RUN
    HLPID_2140 = 2140, // GALV RUN
    HLPID_2150 = 2150, // GVT RUN
    HLPID_2160 = 2160, // OCP RUN
    HLPID_2162 = 2162, // PSA RUN
    HLPID_2163 = 2163, // SWV RUN
    HLPID_2164 = 2164, // CAN RUN
    HLPID_2166 = 2166, // PCD RUN
    HLPID_2168 = 2168, // PULS RUN
    HLPID_2169 = 2169, // NPULS RUN
    HLPID_2170 = 2170, // DCLEVIS RUN
    HLPID_2180 = 2180, // FIAC RUN
    HLPID_2185 = 2185, // EIS RUN
    HLPID_2186 = 2186, // ECELL RUN
    HLPID_2190 = 2190, // PEIS RUN

    // PStat -  Procedure Command - FLOW-CONTROL
    HLPID_2201 = 2201, // LOAD
    HLPID_2210 = 2210, // GOTO COMMAND
    HLPID_2212 = 2212, // SET FLAG
    HLPID_2215 = 2215, // IF COMMAND
    HLPID_2217 = 2217, // REPEAT COMMAND
    HLPID_2220 = 2220, // STOP  COMMAND
    HLPID_2221 = 2221, // WAIT CONDITION
    HLPID_2222 = 2222, // WAIT CURRENT
    HLPID_2223 = 2223, // WAIT ETA
    HLPID_2224 = 2224, // WAIT FREQUENCY
    HLPID_2225 = 2225, // WAIT TIME
    HLPID_2226 = 2226, // WAIT POTENTIAL
    HLPID_2227 = 2227, // WAIT DC POTENTIAL
    HLPID_2228 = 2228, // WAIT AC POTENTIAL
    HLPID_2229 = 2229, // WAIT DC CURRENT
    HLPID_2230 = 2230, // WAIT AC CURRENT
    HLPID_2280 = 2280, // LD-PCD COMMAND
    HLPID_2290 = 2290, // PCD-ENDLOAD Command

    // PStat -  Procedure Command - DATA-OUTPUT

    HLPID_2301 = 2301, // DEFINE DATASET
    HLPID_2310 = 2310, // MEAS-AVG COMMAND
    HLPID_2312 = 2312, // MEAS-NEXT COMMMAND
    HLPID_2315 = 2315, // MEAS-SET-TRIGGER
    HLPID_2316 = 2316, // MEAS-LOOP COMMAND
    HLPID_2317 = 2317, // ENDMEAS COMMAND
    HLPID_2320 = 2320, // CHRS COMMAND
    HLPID_2330 = 2330, // QUERY-PARAMETER
    HLPID_2340 = 2340, // MODIFY-PARAMETER
    HLPID_2342 = 2342, // QUERY-LIMIT
    HLPID_2343 = 2343, // MODIFY-LIMIT
    HLPID_2344 = 2344, // MODIFY-CHANNEL
    HLPID_2345 = 2345, // MODIFY-BIPOTENTIOSTAT
    HLPID_2347 = 2347, // MODIFY-BUFFER
    HLPID_2348 = 2348, // GET-PARAMETER
    HLPID_2351 = 2351, // GET-LIMIT
    HLPID_2352 = 2352, // GET-CHANNEL
    HLPID_2353 = 2353, // GET-BIPOTENTIOSTAT
    HLPID_2355 = 2355, // GET-BUFFER
    HLPID_2357 = 2357, // FOR-NBUFFERS
    HLPID_2360 = 2360, // FOR-EACH-BUFFER
    HLPID_2370 = 2370, // END-FOR
    HLPID_2380 = 2380, // WAIT-FOR-CHANNEL
    HLPID_2390 = 2390, // CHECK CAL
    HLPID_2395 = 2395, // EXIT

    // Basic Script Commands


    HLPID_2400 = 2400,
    HLPID_2415 = 2415,
    HLPID_2417 = 2417,
    HLPID_2420 = 2420,
    HLPID_2430 = 2430,
    HLPID_2440 = 2440,
    HLPID_2445 = 2445,
    HLPID_2450 = 2450,
    HLPID_2453 = 2453,
    HLPID_2454 = 2454,
    HLPID_2455 = 2455,
    HLPID_2456 = 2456,
    HLPID_2457 = 2457,
    HLPID_2458 = 2458,
    HLPID_2460 = 2460,
    HLPID_2500 = 2500,
    HLPID_2510 = 2510,
    HLPID_2520 = 2520,
    /// <summary>
    /// Sits in the script-command block although its value, 2125, lies between the 2080 and 2130
    /// technique-set entries. Grouping here is by source position only and has no effect on the
    /// value.
    /// </summary>
    HLPID_2125 = 2125, // TSTAIRS SET
    HLPID_2530 = 2530, // Script Program Comment
    HLPID_2535 = 2535,
    HLPID_2536 = 2536,
    HLPID_2537 = 2537,
    HLPID_2540 = 2540,
    HLPID_2550 = 2550,
    HLPID_2555 = 2555,
    HLPID_2560 = 2560,
    HLPID_2562 = 2562,
    HLPID_2563 = 2563,
    HLPID_2565 = 2565,
    HLPID_2570 = 2570,
    HLPID_2571 = 2571,
    HLPID_2576 = 2576,
    HLPID_2580 = 2580,


    // PStat - Technique - SETTING-PARAMETERS

    HLPID_4001 = 4001,
    HLPID_4002 = 4002,
    HLPID_4003 = 4003,
    HLPID_4004 = 4004,
    HLPID_4011 = 4011,
    HLPID_4016 = 4016,
    HLPID_4017 = 4017,
    HLPID_4018 = 4018,
    HLPID_4019 = 4019,
    HLPID_4020 = 4020,
    HLPID_4022 = 4022,
    HLPID_4026 = 4026,
    HLPID_4027 = 4027,
    HLPID_4028 = 4028,
    HLPID_4029 = 4029,
    HLPID_4030 = 4030,
    HLPID_4031 = 4031,
    HLPID_4032 = 4032,
    HLPID_4033 = 4033,
    HLPID_4040 = 4040,
    HLPID_4041 = 4041,
    HLPID_4042 = 4042,
    HLPID_4043 = 4043,
    HLPID_4066 = 4066,
    HLPID_4070 = 4070,
    HLPID_4071 = 4071,
    HLPID_4080 = 4080,
    HLPID_4081 = 4081,
    HLPID_4082 = 4082,
    HLPID_4083 = 4083,
    HLPID_4084 = 4084,
    HLPID_4085 = 4085,

    // PStat - Procedure Command -DATA-OUTPUT: CHRONO-SET Commands
    HLPID_4126 = 4126,
    HLPID_4127 = 4127,
    HLPID_4128 = 4128,
    HLPID_4130 = 4130,
    HLPID_4132 = 4132,
    HLPID_4133 = 4133,
    HLPID_4135 = 4135,
    HLPID_4136 = 4136,
    HLPID_4137 = 4137,
    HLPID_4138 = 4138,
    HLPID_4139 = 4139, // SE range
    HLPID_4144 = 4144,
    // PStat - Procedure Command -DATA-OUTPUT: CHRONO-RUN Commands
    HLPID_4160 = 4160, // Technique command includes
    HLPID_4161 = 4161,
    HLPID_4162 = 4162,
    HLPID_4165 = 4165, // CP-RUN Parameter
    HLPID_4166 = 4166,
    HLPID_4168 = 4168,
    HLPID_4169 = 4169,

    // PStat - Procedure Command -TECHNIQUE-SET/RUN Commands
    HLPID_4200 = 4200, // SWV

}
#pragma warning restore CA1069 // Do not duplicate error codes
