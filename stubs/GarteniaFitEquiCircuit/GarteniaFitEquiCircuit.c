/*
 * Stand-in for GarteniaFitEquiCircuit.dll, the native equivalent-circuit fitting library that
 * CycliLab calls through src/InterfaceDll/EquivalentCircuitDll.cs (stdcall, ANSI strings).
 * Written from those callers and from the tables Entities.MeasurementData reads back; built
 * with gcc against Debian's libsqlite3 into libGarteniaFitEquiCircuit.so, which Mono finds
 * through the dllmap in CycliLab's App.config.
 *
 * It fits only the circuit the program seeds, R1+C1*R2 (R1 in series with C1 parallel to R2):
 * R1 is the real part at the highest frequency, R2 the real part at the lowest frequency less R1,
 * and C1 = 1/(2*pi*f*R2) at the frequency f of the largest -Z''. Each parameter's error (%) is
 * its standard error from the residuals of the model against the measured points. Beside the fit
 * it writes the linear Kramers-Kronig check of the points: the model R0 + sum of Rk/(1+j*w*tk), one
 * time constant tk per point, log-spaced from 1/w at the highest to 1/w at the lowest frequency,
 * fitted by linear least squares weighted by 1/|Z|; it follows data that are Kramers-Kronig
 * consistent and parts from data that are not. The circuit editor and the fit window are plain
 * stand-ins without a window.
 *
 * Files: the measurement file (.idf) is read; the calc file is its path with ".idf" replaced by
 * ".calc" (as Entities.MeasurementData's MeasurementInfo.FileAndPathCalcDatabase), whose analysis tables Entities.MeasurementData created;
 * temp/<name>_output.ini beside this library (beside the program) tells the result, its third
 * line being "ok" or "error: ...". Backslashes in paths are read as '/', as Entities.MeasurementData's SQLite
 * connections read them.
 * Other connections of the program keep these WAL files open, so no connection here checkpoints
 * on close. Values go into the SQL as parameters.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <math.h>
#include <sqlite3.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#if defined(__i386__)
#define STDCALL __attribute__((stdcall))
#else
#define STDCALL
#endif
#define EXPORT __attribute__((visibility("default")))

#define NPAR 3
static const char *const ParameterNames[NPAR] = {"R1", "R2", "C1"};
static const char *const ParameterUnits[NPAR] = {"Ohm", "Ohm", "F"};
static const char SeededCircuit[] = "R1+C1*R2";

typedef struct
{
    int count;
    double *f, *z1, *z2;
} Points;

/* Opens a file that must exist; NULL when it can't. Backslashes in the path are read as '/',
 * as Entities.MeasurementData's SQLite connections (System.Data.SQLite) read them on Linux. */
static sqlite3 *OpenFile(const char *file, int flags)
{
    sqlite3 *db = NULL;
    char *path = sqlite3_mprintf("%s", file);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    int rc = sqlite3_open_v2(path, &db, flags, NULL);
    sqlite3_free(path);
    if (rc != SQLITE_OK)
    {
        sqlite3_close(db);
        return NULL;
    }
    sqlite3_db_config(db, SQLITE_DBCONFIG_NO_CKPT_ON_CLOSE, 1, (int *)0);
    sqlite3_busy_timeout(db, 5000);
    sqlite3_exec(db, "PRAGMA foreign_keys = ON", NULL, NULL, NULL);
    return db;
}

/* Writes temp/<name>_output.ini beside this library: a section, the measurement file, the status
 * and (after a fit) the parameter values. <name> is the measurement file's name up to its first dot. */
static void WriteOutput(const char *measurementFile, int measurementPartId, const char *status, const double *values)
{
    Dl_info info;
    if (!dladdr((void *)WriteOutput, &info) || info.dli_fname == NULL)
        return;
    const char *slash = strrchr(info.dli_fname, '/');
    int dirLength = slash ? (int)(slash - info.dli_fname) : 1;
    const char *dir = slash ? info.dli_fname : ".";
    const char *name = measurementFile;
    for (const char *c = measurementFile; *c; c++)
        if (*c == '/' || *c == '\\')
            name = c + 1;
    int nameLength = (int)strcspn(name, ".");

    char *tempDir = sqlite3_mprintf("%.*s/temp", dirLength, dir);
    mkdir(tempDir, 0777);
    char *path = sqlite3_mprintf("%s/%.*s_output.ini", tempDir, nameLength, name);
    char *text = sqlite3_mprintf("[GarteniaFitEquiCircuit]\nfile=%s\n%s\npart=%d\n", measurementFile, status, measurementPartId);
    for (int i = 0; values && i < NPAR; i++)
    {
        char *line = sqlite3_mprintf("%s%s=%!.15g\n", text, ParameterNames[i], values[i]);
        sqlite3_free(text);
        text = line;
    }
    FILE *file = fopen(path, "w");
    if (file)
    {
        fputs(text, file);
        fclose(file);
    }
    sqlite3_free(text);
    sqlite3_free(path);
    sqlite3_free(tempDir);
}

/* The calc file: the measurement file's path with every ".idf" replaced by ".calc". */
static char *CalcFile(const char *measurementFile)
{
    char *result = sqlite3_mprintf("%s", "");
    const char *rest = measurementFile, *found;
    while ((found = strstr(rest, ".idf")) != NULL)
    {
        char *next = sqlite3_mprintf("%s%.*s.calc", result, (int)(found - rest), rest);
        sqlite3_free(result);
        result = next;
        rest = found + 4;
    }
    char *next = sqlite3_mprintf("%s%s", result, rest);
    sqlite3_free(result);
    return next;
}

/* The part's impedance points between the two point ids, in point order; points whose THD is
 * above thdMax (when thdMax > 0 and the file records THD) are left out. */
static int ReadPoints(sqlite3 *db, int measurementId, int measurementPartId, int pointIdStart, int pointIdEnd, double thdMax, Points *points)
{
    sqlite3_stmt *stmt;
    int hasThd = 0;
    if (sqlite3_prepare_v2(db, "SELECT COUNT(*) FROM pragma_table_info('pointfra') WHERE name = 'THD'", -1, &stmt, NULL) == SQLITE_OK && sqlite3_step(stmt) == SQLITE_ROW)
        hasThd = sqlite3_column_int(stmt, 0);
    sqlite3_finalize(stmt);

    const char *sql = hasThd
        ? "SELECT pf.f, pf.Z1, pf.Z2 FROM point AS p "
          "INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.measurement_id = ?1 "
          "INNER JOIN pointfra AS pf ON p.point_id = pf.point_id "
          "WHERE p.measurementpart_id = ?2 AND p.point_id BETWEEN ?3 AND ?4 AND (?5 <= 0 OR pf.THD IS NULL OR pf.THD <= ?5) "
          "ORDER BY p.point_id"
        : "SELECT pf.f, pf.Z1, pf.Z2 FROM point AS p "
          "INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.measurement_id = ?1 "
          "INNER JOIN pointfra AS pf ON p.point_id = pf.point_id "
          "WHERE p.measurementpart_id = ?2 AND p.point_id BETWEEN ?3 AND ?4 "
          "ORDER BY p.point_id";
    if (sqlite3_prepare_v2(db, sql, -1, &stmt, NULL) != SQLITE_OK)
        return SQLITE_ERROR;
    sqlite3_bind_int(stmt, 1, measurementId);
    sqlite3_bind_int(stmt, 2, measurementPartId);
    sqlite3_bind_int(stmt, 3, pointIdStart);
    sqlite3_bind_int(stmt, 4, pointIdEnd);
    if (hasThd)
        sqlite3_bind_double(stmt, 5, thdMax);

    int capacity = 0, rc;
    while ((rc = sqlite3_step(stmt)) == SQLITE_ROW)
    {
        if (points->count == capacity)
        {
            capacity = capacity ? 2 * capacity : 64;
            points->f = realloc(points->f, capacity * sizeof(double));
            points->z1 = realloc(points->z1, capacity * sizeof(double));
            points->z2 = realloc(points->z2, capacity * sizeof(double));
        }
        points->f[points->count] = sqlite3_column_double(stmt, 0);
        points->z1[points->count] = sqlite3_column_double(stmt, 1);
        points->z2[points->count] = sqlite3_column_double(stmt, 2);
        points->count++;
    }
    sqlite3_finalize(stmt);
    return rc == SQLITE_DONE ? SQLITE_OK : rc;
}

/* Z = R1 + R2/(1 + j*w*R2*C1): its real part Z' and imaginary part Z'' (negative, as the
 * measured Z2 of a capacitive part). */
static void Model(const double *p, double f, double *z1, double *z2)
{
    double a = 2 * M_PI * f * p[1] * p[2];
    *z1 = p[0] + p[1] / (1 + a * a);
    *z2 = -a * p[1] / (1 + a * a);
}

/* The element values estimated from the points; 0 when they give none. */
static int Estimate(const Points *points, double *p)
{
    int high = 0, low = 0, peak = 0;
    for (int i = 1; i < points->count; i++)
    {
        if (points->f[i] > points->f[high]) high = i;
        if (points->f[i] < points->f[low]) low = i;
        if (-points->z2[i] > -points->z2[peak]) peak = i;
    }
    p[0] = points->z1[high];
    p[1] = points->z1[low] - p[0];
    p[2] = 1 / (2 * M_PI * points->f[peak] * p[1]);
    return p[1] > 0 && points->f[peak] > 0;
}

/* Error (%) of each parameter: 100 * standard error of ln(p) from J'J of the 2n residuals. */
static void Errors(const Points *points, const double *p, double *errors)
{
    double jtj[NPAR][NPAR] = {{0}}, ssr = 0;
    for (int k = 0; k < points->count; k++)
    {
        double z1, z2, d1[NPAR], d2[NPAR];
        Model(p, points->f[k], &z1, &z2);
        ssr += (points->z1[k] - z1) * (points->z1[k] - z1) + (points->z2[k] - z2) * (points->z2[k] - z2);
        for (int i = 0; i < NPAR; i++)
        {
            double up[NPAR], down[NPAR], u1, u2, w1, w2, h = 1e-6;
            memcpy(up, p, sizeof up);
            memcpy(down, p, sizeof down);
            up[i] *= 1 + h;
            down[i] *= 1 - h;
            Model(up, points->f[k], &u1, &u2);
            Model(down, points->f[k], &w1, &w2);
            d1[i] = (u1 - w1) / (2 * h);
            d2[i] = (u2 - w2) / (2 * h);
        }
        for (int i = 0; i < NPAR; i++)
            for (int j = 0; j < NPAR; j++)
                jtj[i][j] += d1[i] * d1[j] + d2[i] * d2[j];
    }
    double s2 = ssr / (2 * points->count - NPAR);
    double det = jtj[0][0] * (jtj[1][1] * jtj[2][2] - jtj[1][2] * jtj[2][1])
               - jtj[0][1] * (jtj[1][0] * jtj[2][2] - jtj[1][2] * jtj[2][0])
               + jtj[0][2] * (jtj[1][0] * jtj[2][1] - jtj[1][1] * jtj[2][0]);
    for (int i = 0; i < NPAR; i++)
    {
        int a = (i + 1) % NPAR, b = (i + 2) % NPAR;
        double diagonalOfInverse = (jtj[a][a] * jtj[b][b] - jtj[a][b] * jtj[b][a]) / det;
        errors[i] = 100 * sqrt(s2 * diagonalOfInverse);
    }
}

/* Least squares by Householder QR: a holds cols columns of rows values, then the right-hand side;
 * x gets the solution (0 for a column that adds nothing). a is overwritten. */
static void LeastSquares(int rows, int cols, double *a, double *x)
{
    double diagonal[cols];
    for (int j = 0; j < cols; j++)
    {
        double *v = a + j * rows, norm = 0, vv = 0;
        for (int i = j; i < rows; i++) norm += v[i] * v[i];
        diagonal[j] = v[j] > 0 ? -sqrt(norm) : sqrt(norm);
        v[j] -= diagonal[j];
        for (int i = j; i < rows; i++) vv += v[i] * v[i];
        for (int k = j + 1; vv > 0 && k <= cols; k++)
        {
            double *y = a + k * rows, s = 0;
            for (int i = j; i < rows; i++) s += v[i] * y[i];
            for (int i = j; i < rows; i++) y[i] -= 2 * s / vv * v[i];
        }
    }
    for (int j = cols - 1; j >= 0; j--)
    {
        double s = a[cols * rows + j];
        for (int k = j + 1; k < cols; k++) s -= a[k * rows + j] * x[k];
        x[j] = diagonal[j] != 0 ? s / diagonal[j] : 0;
    }
}

/* The Kramers-Kronig-consistent Z' and Z'' at each point (linear KK test, see the top of this file). */
static void KramersKronig(const Points *points, double *kk1, double *kk2)
{
    int n = points->count, rows = 2 * n;
    double wMin = INFINITY, wMax = 0, r[n + 1], tau[n];
    for (int i = 0; i < n; i++)
    {
        wMin = fmin(wMin, 2 * M_PI * points->f[i]);
        wMax = fmax(wMax, 2 * M_PI * points->f[i]);
    }
    for (int k = 0; k < n; k++)
        tau[k] = exp(-log(wMax) + (n > 1 ? k * log(wMax / wMin) / (n - 1) : 0));
    double *a = malloc(rows * (n + 2) * sizeof(double));
    for (int i = 0; i < n; i++)
    {
        double w = 2 * M_PI * points->f[i], weight = 1 / hypot(points->z1[i], points->z2[i]);
        a[i] = weight;
        a[n + i] = 0;
        for (int k = 0; k < n; k++)
        {
            double wt = w * tau[k];
            a[(k + 1) * rows + i] = weight / (1 + wt * wt);
            a[(k + 1) * rows + n + i] = -weight * wt / (1 + wt * wt);
        }
        a[(n + 1) * rows + i] = weight * points->z1[i];
        a[(n + 1) * rows + n + i] = weight * points->z2[i];
    }
    LeastSquares(rows, n + 1, a, r);
    free(a);
    for (int i = 0; i < n; i++)
    {
        kk1[i] = r[0];
        kk2[i] = 0;
        for (int k = 0; k < n; k++)
        {
            double wt = 2 * M_PI * points->f[i] * tau[k];
            kk1[i] += r[k + 1] / (1 + wt * wt);
            kk2[i] -= r[k + 1] * wt / (1 + wt * wt);
        }
    }
}

/* Runs one statement with its text and integer/real values bound in order ("t", "i", "d"). */
static int Run(sqlite3 *db, const char *sql, const char *types, ...)
{
    sqlite3_stmt *stmt;
    if (sqlite3_prepare_v2(db, sql, -1, &stmt, NULL) != SQLITE_OK)
        return sqlite3_errcode(db);
    va_list args;
    va_start(args, types);
    for (int i = 0; types[i]; i++)
    {
        if (types[i] == 't') sqlite3_bind_text(stmt, i + 1, va_arg(args, const char *), -1, SQLITE_TRANSIENT);
        else if (types[i] == 'i') sqlite3_bind_int(stmt, i + 1, va_arg(args, int));
        else sqlite3_bind_double(stmt, i + 1, va_arg(args, double));
    }
    va_end(args);
    int rc = sqlite3_step(stmt);
    sqlite3_finalize(stmt);
    return rc == SQLITE_DONE || rc == SQLITE_ROW ? SQLITE_OK : rc;
}

/* The circuit and description stored under fitId in the calc file's analysis_FitSettings. */
static int ReadFitSettings(sqlite3 *calc, int fitId, char **circuit, char **description)
{
    sqlite3_stmt *stmt;
    if (sqlite3_prepare_v2(calc, "SELECT Description, Data FROM analysis_FitSettings WHERE analysisfit_id = ?1", -1, &stmt, NULL) != SQLITE_OK)
        return 0;
    sqlite3_bind_int(stmt, 1, fitId);
    int found = sqlite3_step(stmt) == SQLITE_ROW;
    if (found)
    {
        /* The blob starts with the circuit as a NUL-padded string. */
        const char *data = sqlite3_column_blob(stmt, 1);
        int length = sqlite3_column_bytes(stmt, 1);
        *description = sqlite3_mprintf("%s", (const char *)sqlite3_column_text(stmt, 0));
        *circuit = sqlite3_mprintf("%.*s", (int)strnlen(data ? data : "", length), data ? data : "");
    }
    sqlite3_finalize(stmt);
    return found;
}

/* Writes one fit of a part: its analysis row (type 6), the parameters as Entities.MeasurementData reads them from
 * analysis_data, the model's Z' (fdn_1), Z'' (fdn_2) and frequency (fdn_3) in analysis_FitData, and
 * the Kramers-Kronig Z' (x), Z'' (y) and frequency (z) in analysis_FitKk, by rising frequency (CycliLab's
 * KK export writes the measured columns so and the KK ones as stored). */
static int WriteFit(sqlite3 *calc, int fitId, int measurementId, int measurementPartId, int pointIdStart, int pointIdEnd,
                    const char *description, const Points *points, const double *p, const double *errors)
{
    int rc = Run(calc, "BEGIN IMMEDIATE", "");
    if (rc == SQLITE_OK)
        rc = Run(calc, "INSERT INTO analysis (analysisfit_id, measurement_id, measurementpart_id, description, type, point_start, point_end) VALUES (?1, ?2, ?3, ?4, 6, ?5, ?6)",
                 "iiitii", fitId, measurementId, measurementPartId, description, pointIdStart, pointIdEnd);
    int analysisId = (int)sqlite3_last_insert_rowid(calc);
    const char *data = "INSERT INTO analysis_data (analysis_id, k, v) VALUES (?1, ?2, ?3)";
    if (rc == SQLITE_OK)
        rc = Run(calc, data, "iti", analysisId, "Fit", NPAR);
    for (int i = 0; rc == SQLITE_OK && i < NPAR; i++)
    {
        char *key = sqlite3_mprintf("Fit.Par[%d]", i + 1);
        rc = Run(calc, data, "itt", analysisId, key, ParameterNames[i]);
        sqlite3_free(key);
        key = sqlite3_mprintf("Fit.Unit[%d]", i + 1);
        if (rc == SQLITE_OK) rc = Run(calc, data, "itt", analysisId, key, ParameterUnits[i]);
        sqlite3_free(key);
        key = sqlite3_mprintf("Fit.Value[%d]", i + 1);
        if (rc == SQLITE_OK) rc = Run(calc, data, "itd", analysisId, key, p[i]);
        sqlite3_free(key);
        key = sqlite3_mprintf("Fit.Error%%[%d]", i + 1);
        if (rc == SQLITE_OK) rc = Run(calc, data, "itd", analysisId, key, errors[i]);
        sqlite3_free(key);
    }
    for (int k = 0; rc == SQLITE_OK && k < points->count; k++)
    {
        double z1, z2;
        Model(p, points->f[k], &z1, &z2);
        rc = Run(calc, "INSERT INTO analysis_FitData (analysis_id, analysis_row, fdn_1, fdn_2, fdn_3) VALUES (?1, ?2, ?3, ?4, ?5)",
                 "iiddd", analysisId, k + 1, z1, z2, points->f[k]);
    }
    double kk1[points->count], kk2[points->count];
    int order[points->count];
    KramersKronig(points, kk1, kk2);
    for (int i = 0; i < points->count; i++)
    {
        int j = i;
        for (; j > 0 && points->f[order[j - 1]] > points->f[i]; j--)
            order[j] = order[j - 1];
        order[j] = i;
    }
    for (int k = 0; rc == SQLITE_OK && k < points->count; k++)
        rc = Run(calc, "INSERT INTO analysis_FitKk (analysis_id, analysis_row, x, y, z) VALUES (?1, ?2, ?3, ?4, ?5)",
                 "iiddd", analysisId, k + 1, kk1[order[k]], kk2[order[k]], points->f[order[k]]);
    Run(calc, rc == SQLITE_OK ? "COMMIT" : "ROLLBACK", "");
    return rc;
}

/* Fits the part's points between the two point ids with the circuit saved under fitId in the
 * calc file, writes the result there and the status into temp/<name>_output.ini. */
EXPORT void STDCALL ProcessFitId(const char *filename, int measurementId, int measurementPartId, int pointIdStart, int pointIdEnd, int fitId, double thdMax)
{
    Points points = {0};
    double p[NPAR], errors[NPAR];
    char *status = NULL, *circuit = NULL, *description = NULL, *calcFile = CalcFile(filename);
    sqlite3 *measurement = OpenFile(filename, SQLITE_OPEN_READONLY);
    sqlite3 *calc = OpenFile(calcFile, SQLITE_OPEN_READWRITE);

    if (measurement == NULL || calc == NULL)
        status = sqlite3_mprintf("error: cannot open %s", measurement == NULL ? filename : calcFile);
    else if (ReadPoints(measurement, measurementId, measurementPartId, pointIdStart, pointIdEnd, thdMax, &points) != SQLITE_OK)
        status = sqlite3_mprintf("error: reading the points: %s", sqlite3_errmsg(measurement));
    else if (points.count < NPAR)
        status = sqlite3_mprintf("error: too few points: part %d has %d impedance points and the circuit needs %d", measurementPartId, points.count, NPAR);
    else if (!ReadFitSettings(calc, fitId, &circuit, &description))
        status = sqlite3_mprintf("error: no fit settings %d in %s", fitId, calcFile);
    else if (strcmp(circuit, SeededCircuit) != 0)
        status = sqlite3_mprintf("error: circuit %s: this stand-in fits only %s", circuit, SeededCircuit);
    else if (!Estimate(&points, p))
        status = sqlite3_mprintf("error: no semicircle: the low-frequency real part is not above the high-frequency one");
    else
    {
        Errors(&points, p, errors);
        if (WriteFit(calc, fitId, measurementId, measurementPartId, pointIdStart, pointIdEnd, description, &points, p, errors) != SQLITE_OK)
            status = sqlite3_mprintf("error: writing the fit: %s", sqlite3_errmsg(calc));
    }
    WriteOutput(filename, measurementPartId, status ? status : "ok", status ? NULL : p);

    sqlite3_close(measurement);
    sqlite3_close(calc);
    sqlite3_free(status);
    sqlite3_free(circuit);
    sqlite3_free(description);
    sqlite3_free(calcFile);
    free(points.f);
    free(points.z1);
    free(points.z2);
}

/* Stand-in for the circuit editor window on the config file's library (analysis_FitSettings).
 * Without a circuit (fitId 0) it adds one, a copy of the first circuit under a new description
 * "<first description> (<new id>)"; with a circuit, or read-only, it leaves the library as it is. */
EXPORT void STDCALL Create_Editor(const char *filename, int fitId, int readOnly)
{
    if (fitId > 0 || readOnly)
        return;
    sqlite3 *config = OpenFile(filename, SQLITE_OPEN_READWRITE);
    if (config == NULL)
        return;
    Run(config,
        "INSERT INTO analysis_FitSettings (analysisfit_id, Description, Data) "
        "SELECT (SELECT MAX(analysisfit_id) FROM analysis_FitSettings) + 1, Description || ' (' || ((SELECT MAX(analysisfit_id) FROM analysis_FitSettings) + 1) || ')', Data "
        "FROM analysis_FitSettings ORDER BY analysisfit_id LIMIT 1",
        "");
    sqlite3_close(config);
}

/* Stand-in for the fit window of analysis anaId: no window. Unless read-only it fits the part
 * again (the window's fit): the analysis is replaced by a new fit, as ProcessFitId writes it. */
EXPORT void STDCALL Create_Form(const char *filename, int measurementId, int measurementPartId, int fitId, int anaId, int pointIdStart, int pointIdEnd, int readOnly, double thdMax)
{
    if (readOnly)
        return;
    char *calcFile = CalcFile(filename);
    sqlite3 *calc = OpenFile(calcFile, SQLITE_OPEN_READWRITE);
    if (calc != NULL)
        Run(calc, "DELETE FROM analysis WHERE analysis_id = ?1", "i", anaId);
    sqlite3_close(calc);
    sqlite3_free(calcFile);
    ProcessFitId(filename, measurementId, measurementPartId, pointIdStart, pointIdEnd, fitId, thdMax);
}

/* Copies the model points of analysis anaId (frequency, Z', Z'' per row, as doubles) into the
 * caller's buffer, as many whole rows as bufferSize bytes hold. */
EXPORT void STDCALL ProcessData(const char *filename, int measurementId, int fitId, int anaId, int pointIdStart, int pointIdEnd, int bufferSize, void *buffer, double thdMax)
{
    (void)measurementId, (void)fitId, (void)pointIdStart, (void)pointIdEnd, (void)thdMax;
    char *calcFile = CalcFile(filename);
    sqlite3 *calc = OpenFile(calcFile, SQLITE_OPEN_READONLY);
    sqlite3_stmt *stmt;
    if (calc != NULL && sqlite3_prepare_v2(calc, "SELECT fdn_3, fdn_1, fdn_2 FROM analysis_FitData WHERE analysis_id = ?1 ORDER BY analysis_row", -1, &stmt, NULL) == SQLITE_OK)
    {
        double *out = buffer;
        int rows = bufferSize / (int)(3 * sizeof(double));
        sqlite3_bind_int(stmt, 1, anaId);
        for (int row = 0; row < rows && sqlite3_step(stmt) == SQLITE_ROW; row++)
            for (int i = 0; i < 3; i++)
                out[3 * row + i] = sqlite3_column_double(stmt, i);
        sqlite3_finalize(stmt);
    }
    sqlite3_close(calc);
    sqlite3_free(calcFile);
}
