-- GestionPatient.mdb: the tables and saved queries of Phoenix, written from what the code reads
-- and writes. The build turns this file into bin/GestionPatient.mdb (a SQLite file, read through
-- the Jet stand-in in stubs/OleDb). Saved queries are kept in SavedQueries (name, SQL text), as
-- Access keeps them in the .mdb; ?N is the N-th parameter in the order the caller adds it.
-- Whole numbers are INT (read back as Int32); keys are INTEGER PRIMARY KEY AUTOINCREMENT.

CREATE TABLE Medecin (
    id_Medecin INTEGER PRIMARY KEY AUTOINCREMENT,
    Nom TEXT, Prenom TEXT, Adresse TEXT, Ville TEXT, CodePostal TEXT, Telephone TEXT, Fax TEXT,
    Homeopathe BIT NOT NULL DEFAULT 0,
    MedecinTraitant BIT NOT NULL DEFAULT 0
);

CREATE TABLE Reputation (
    id_Reputation INTEGER PRIMARY KEY AUTOINCREMENT,
    Label TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Honoraire (
    id_honoraire INTEGER PRIMARY KEY AUTOINCREMENT,
    Type TEXT NOT NULL DEFAULT '',
    Prix INT NOT NULL DEFAULT 0
);

CREATE TABLE Patient (
    id_Patient INTEGER PRIMARY KEY AUTOINCREMENT,
    Nom TEXT NOT NULL DEFAULT '', Prenom TEXT NOT NULL DEFAULT '',
    Lieu_Naissance TEXT, DateNaissance DATETIME, Adresse TEXT, Code_Postal TEXT, Profession TEXT, Ville TEXT,
    Telephone_Prive TEXT, Telephone_Professionel TEXT, Sexe TEXT, Mail TEXT,
    id_Reputation INT, id_Homeopathe INT, id_Medecin INT,
    Motif_1 TEXT, Motif_2 TEXT,
    Prem_Consult DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    id_honoraire INT,
    Derniere_MAJ DATETIME,
    -- Single under Jet: read as float, written from an Integer parameter.
    Dette_Patient REAL NOT NULL DEFAULT 0,
    Honoraire INT NOT NULL DEFAULT 0,
    Mauvais_Payeur BIT NOT NULL DEFAULT 0,
    FicheMedicale TEXT, Biodynamics TEXT, HE TEXT, Kinergetique TEXT,
    FICHE_SUPPL_1 TEXT, FICHE_SUPPL_2 TEXT, FICHE_SUPPL_3 TEXT, FICHE_SUPPL_4 TEXT
);

CREATE TABLE Type_Medicament (
    id_Type INTEGER PRIMARY KEY AUTOINCREMENT,
    Type TEXT NOT NULL DEFAULT '',
    Rmq TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Medicament (
    id_Medicament INTEGER PRIMARY KEY AUTOINCREMENT,
    Nom TEXT NOT NULL DEFAULT '',
    Rmq TEXT NOT NULL DEFAULT '',
    id_Type INT NOT NULL DEFAULT 0
);

CREATE TABLE Prescription (
    id_Prescription INTEGER PRIMARY KEY AUTOINCREMENT,
    Id_patient INT NOT NULL,
    Id_Medicament INT NOT NULL,
    Rmq TEXT NOT NULL DEFAULT '',
    Date_P DATETIME NOT NULL
);

CREATE TABLE RendezVous (
    ID_Rdv INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_Patient INT NOT NULL,
    Debut DATETIME NOT NULL,
    Fin DATETIME NOT NULL,
    Titre TEXT, Message TEXT,
    came_To_rdv BIT NOT NULL DEFAULT 0,
    a_paye BIT NOT NULL DEFAULT 0
);

CREATE TABLE Photo (
    id_Photo INTEGER PRIMARY KEY AUTOINCREMENT,
    id_Patient INT NOT NULL,
    BinPic BLOB NOT NULL,
    Thumb BLOB NOT NULL,
    Remarques TEXT NOT NULL DEFAULT ''
);

-- Deleting a patient removes the patient's meetings, photos and prescriptions (Cards asks it so).
CREATE TRIGGER Patient_Delete AFTER DELETE ON Patient
BEGIN
    DELETE FROM RendezVous WHERE ID_Patient = old.id_Patient;
    DELETE FROM Photo WHERE id_Patient = old.id_Patient;
    DELETE FROM Prescription WHERE Id_patient = old.id_Patient;
END;

CREATE TABLE SavedQueries (
    Name TEXT PRIMARY KEY COLLATE NOCASE,
    Sql TEXT NOT NULL
);

INSERT INTO SavedQueries (Name, Sql) VALUES
-- Patient
('SELECT_Patient', 'SELECT * FROM Patient WHERE Nom LIKE ?1 AND Prenom LIKE ?2 ORDER BY Nom, Prenom'),
('SELECT_PatientOnID', 'SELECT * FROM Patient WHERE id_Patient = ?1'),
('INSERT_Patient', 'INSERT INTO Patient (Nom, Prenom, Lieu_Naissance, DateNaissance, Adresse, Code_Postal, Profession, Ville, Telephone_Prive, Telephone_Professionel, Sexe, Mail, id_Reputation, id_Homeopathe, id_Medecin, Motif_1, Motif_2, Prem_Consult, id_honoraire) VALUES (?2, ?3, ?4, ?5, ?6, ?7, ?8, ?9, ?10, ?11, ?12, ?13, ?14, ?15, ?16, ?17, ?18, ?19, ?20)'),
('UPDATE_Patient', 'UPDATE Patient SET Nom = ?2, Prenom = ?3, Lieu_Naissance = ?4, DateNaissance = ?5, Adresse = ?6, Code_Postal = ?7, Profession = ?8, Ville = ?9, Telephone_Prive = ?10, Telephone_Professionel = ?11, Sexe = ?12, Mail = ?13, id_Reputation = ?14, id_Homeopathe = ?15, id_Medecin = ?16, Motif_1 = ?17, Motif_2 = ?18, Prem_Consult = ?19, id_honoraire = ?20, Derniere_MAJ = ?21, Honoraire = ?22, Dette_Patient = ?23 WHERE id_Patient = ?1'),
('DELETE_Patient', 'DELETE FROM Patient WHERE id_Patient = ?1'),
('UPDATE_MedecinOfPatient', 'UPDATE Patient SET id_Medecin = ?1 WHERE id_Patient = ?2'),
('UPDATE_HomeoOfPatient', 'UPDATE Patient SET id_Homeopathe = ?1 WHERE id_Patient = ?2'),
('UPDATE_FicheMedicale', 'UPDATE Patient SET FicheMedicale = ?2, Biodynamics = ?3, HE = ?4, Kinergetique = ?5, FICHE_SUPPL_1 = ?6, FICHE_SUPPL_2 = ?7, FICHE_SUPPL_3 = ?8, FICHE_SUPPL_4 = ?9, Derniere_MAJ = ?10 WHERE id_Patient = ?1'),
('COUNT_FicheSupp1', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_1 IS NOT NULL AND FICHE_SUPPL_1 <> '''''),
('COUNT_FicheSupp2', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_2 IS NOT NULL AND FICHE_SUPPL_2 <> '''''),
('COUNT_FicheSupp3', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_3 IS NOT NULL AND FICHE_SUPPL_3 <> '''''),
('COUNT_FicheSupp4', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_4 IS NOT NULL AND FICHE_SUPPL_4 <> '''''),
('CLEAR_FicheSupp1', 'UPDATE Patient SET FICHE_SUPPL_1 = NULL'),
('CLEAR_FicheSupp2', 'UPDATE Patient SET FICHE_SUPPL_2 = NULL'),
('CLEAR_FicheSupp3', 'UPDATE Patient SET FICHE_SUPPL_3 = NULL'),
('CLEAR_FicheSupp4', 'UPDATE Patient SET FICHE_SUPPL_4 = NULL'),
('UPDATE_PatientRDV', 'UPDATE Patient SET Dette_Patient = ?1, Mauvais_Payeur = ?2 WHERE id_Patient = ?3'),
-- Medecin
('SELECT_Medecin', 'SELECT * FROM Medecin WHERE Nom LIKE ?1 AND Prenom LIKE ?2 AND ((?3 AND MedecinTraitant) OR (?4 AND Homeopathe)) ORDER BY Nom, Prenom'),
('SELECT_MedecinOnID', 'SELECT * FROM Medecin WHERE id_Medecin = ?1'),
('INSERT_Medecin', 'INSERT INTO Medecin (Nom, Prenom, Adresse, Ville, CodePostal, Telephone, Fax, Homeopathe, MedecinTraitant) VALUES (?1, ?2, ?3, ?4, ?5, ?6, ?7, ?8, ?9)'),
('UPDATE_Medecin', 'UPDATE Medecin SET Nom = ?1, Prenom = ?2, Adresse = ?3, Ville = ?4, CodePostal = ?5, Telephone = ?6, Fax = ?7, Homeopathe = ?8, MedecinTraitant = ?9 WHERE id_Medecin = ?10'),
-- Reputation
('SELECT_Reputation', 'SELECT * FROM Reputation WHERE id_Reputation = ?1'),
('SELECT_AllReputation', 'SELECT * FROM Reputation ORDER BY Label'),
('INSERT_Reputation', 'INSERT INTO Reputation (Label) VALUES (?1)'),
('Update_Reputation', 'UPDATE Reputation SET Label = ?1 WHERE id_Reputation = ?2'),
-- Honoraire (the mutuelles)
('SELECT_Honoraire', 'SELECT * FROM Honoraire WHERE id_honoraire = ?1'),
('SELECT_AllHonoraire', 'SELECT * FROM Honoraire ORDER BY Type'),
('INSERT_Honoraire', 'INSERT INTO Honoraire (Prix, Type) VALUES (?1, ?2)'),
('UPDATE_Honoraire', 'UPDATE Honoraire SET Prix = ?1, Type = ?2 WHERE id_honoraire = ?3'),
('DELETE_Honoraire', 'DELETE FROM Honoraire WHERE id_honoraire = ?1'),
-- Medicament and Type_Medicament
('SELECT_MedicamentOnID', 'SELECT * FROM Medicament WHERE id_Medicament = ?1'),
('SELECT_MedicamentOnType', 'SELECT * FROM Medicament WHERE id_Type = ?1 ORDER BY Nom'),
('SELECT_MedicamentOnName', 'SELECT * FROM Medicament WHERE Nom LIKE ?1 ORDER BY Nom'),
('INSERT_Medicament', 'INSERT INTO Medicament (id_Type, Rmq, Nom) VALUES (?1, ?2, ?3)'),
('UPDATE_Medicament', 'UPDATE Medicament SET id_Type = ?1, Rmq = ?2, Nom = ?3 WHERE id_Medicament = ?4'),
('DELETE_Medicament', 'DELETE FROM Medicament WHERE id_Medicament = ?1'),
('INSERT_TypeMedic', 'INSERT INTO Type_Medicament (Type, Rmq) VALUES (?1, ?2)'),
('UPDATE_TypeMedic', 'UPDATE Type_Medicament SET Type = ?1, Rmq = ?2 WHERE id_Type = ?3'),
('DELETE_TypeMedic', 'DELETE FROM Type_Medicament WHERE id_Type = ?1'),
-- Prescription
('INSERT_Prescription', 'INSERT INTO Prescription (Id_patient, Id_Medicament, Rmq, Date_P) VALUES (?1, ?2, ?3, ?4)'),
('UPDATE_Prescription', 'UPDATE Prescription SET Id_patient = ?1, Id_Medicament = ?2, Rmq = ?3, Date_P = ?4 WHERE id_Prescription = ?5'),
('DELETE_Prescription', 'DELETE FROM Prescription WHERE id_Prescription = ?1'),
('SELECT_PrescriptionOnPatient', 'SELECT p.Date_P AS [Date], m.Nom AS [Médicament], p.Rmq AS [Remarque] FROM Prescription p LEFT JOIN Medicament m ON m.id_Medicament = p.Id_Medicament WHERE p.Id_patient = ?1 ORDER BY p.Date_P DESC, p.id_Prescription DESC'),
-- RendezVous
('SELECT_RendezVous', 'SELECT r.*, p.Nom, p.Prenom, p.id_Patient AS [p.ID_Patient] FROM RendezVous r INNER JOIN Patient p ON p.id_Patient = r.ID_Patient ORDER BY r.Debut'),
('SELECT_RendezVousOnPatient', 'SELECT * FROM RendezVous WHERE ID_Patient = ?1 ORDER BY Debut'),
('SELECT_RendezVousOnDate', 'SELECT r.ID_Rdv, r.ID_Patient, r.Debut, r.Fin, r.Titre, r.came_To_rdv, r.a_paye, p.Nom, p.Prenom, p.id_honoraire, p.Dette_Patient, p.Mauvais_Payeur FROM RendezVous r INNER JOIN Patient p ON p.id_Patient = r.ID_Patient WHERE substr(r.Debut, 1, 10) = substr(?1, 1, 10) ORDER BY r.Debut'),
('INSERT_Rendezvous', 'INSERT INTO RendezVous (ID_Patient, Debut, Fin, Titre, Message) VALUES (?1, ?2, ?3, ?4, ?5)'),
('UPDATE_RendezVous', 'UPDATE RendezVous SET Debut = ?1, Fin = ?2, Message = ?3, Titre = ?4 WHERE ID_Rdv = ?5'),
('DELETE_RendezVous', 'DELETE FROM RendezVous WHERE ID_Rdv = ?1'),
('UPDATE_RendezVousPosteriori', 'UPDATE RendezVous SET came_To_rdv = ?1, a_paye = ?2 WHERE ID_Rdv = ?3'),
-- Photo
('INSERT_Photo', 'INSERT INTO Photo (id_Patient, BinPic, Thumb, Remarques) VALUES (?1, ?2, ?3, ?4)'),
('SELECT_PhotoOnPatient', 'SELECT id_Photo, Thumb FROM Photo WHERE id_Patient = ?1 ORDER BY id_Photo');
