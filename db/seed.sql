-- Seed rows a try needs: the user admin/admin with its access place and every right, the system user 0,
-- log levels and the code lists. Ids that the code or the enums (006 Shared/Enums) name are fixed.

-- users: 0 = the system (the night timer runs without a session, as user 0; it cannot log in)
INSERT INTO framework.uzivatel (uzivatel_id, login, heslo, meno, priezvisko, email, aktivny, platnost_od)
VALUES (0, 'system', NULL, 'Systém', '', 'system@localhost', false, '2000-01-01');
INSERT INTO framework.uzivatel (login, heslo, meno, priezvisko, email, telefon, aktivny, platnost_od, platnost_do)
VALUES ('admin', 'admin', 'Admin', 'Administrátor', 'admin@localhost', '', true, '2000-01-01', '2099-12-31');

-- access place: the client id LoginView shows ("Klient id: A" + MAC + "F") after LoginModel strips "Klient id: "
INSERT INTO framework.pristupove_miesto (mac_adresa) VALUES ('A000000000000F');
INSERT INTO framework.uzivatel_pristupove_miesto (uzivatel_id, pristupove_miesto_id)
SELECT u.uzivatel_id, m.pristupove_miesto_id FROM framework.uzivatel u, framework.pristupove_miesto m WHERE u.login = 'admin';

-- rights: id = AccessRight value
INSERT INTO framework.pristupove_pravo (pristupove_pravo_id, nazov) VALUES
    (0, 'Default'), (1, 'Login'), (2, 'AccordionMenuPlemenitba'), (3, 'AccordionMenuEvidenciaDobytku'),
    (4, 'AccordionMenuKontrolaUzitkovisti'), (5, 'AccordeonMenuMasovyroba'), (6, 'AccordeonMenuNajomneZmluvy'), (7, 'AccordeonMenuSkladovaEvidencia'),
    (8, 'AccordeonMenuPartneri'), (9, 'AccordeonMenuUsneZnamky'), (10, 'AccordeonMenuCEHZ'), (11, 'TaskCreateTask'),
    (12, 'TaskEditTask'), (13, 'TaskActualizeTask'), (14, 'AccordionMenuTasks'), (15, 'BreedingCreateBreed'),
    (16, 'BreedingEditBreed'), (17, 'FamilyTreeCreate'), (18, 'FamilyTreeEdit'), (19, 'DownloadFile'),
    (20, 'BreedingAddProfilPhoto'), (21, 'BreedingPhotoMark'), (22, 'BreedingDeleteProfilPhodo'), (23, 'DeleteParentFamilyTreeItem'),
    (24, 'AccordionMenuPrehladInseminacie'), (25, 'AccordionMenuSkladoveZasoby'), (26, 'InseminationCreate'), (27, 'InseminationEdit'),
    (28, 'InseminationDelete'), (29, 'StockInventoryCreate'), (30, 'StockInventoryEdit'), (31, 'GrowHistoryEdit'),
    (32, 'GrowHistoryCreate'), (33, 'GrowHistoryDelete'), (34, 'clientSummaryAccordionControlElement'), (35, 'ClientEdit'),
    (36, 'ClientCreate'), (37, 'ClientDelete'), (38, 'ClientContactCreate'), (39, 'ClientContactEdit'),
    (40, 'ClientContactDelete'), (41, 'veterinaryCheckSummaryAccordionControlElement'), (42, 'veterinaryChecksAccordionControlElement'), (43, 'VeterinaryChecksCreate'),
    (44, 'VeterinaryChecksEdit'), (45, 'VeterinaryChecksDelete'), (46, 'DewormingCreate'), (47, 'DewormingEdit'),
    (48, 'DewormingDelete'), (49, 'DocumentCreate'), (50, 'DocumentDelete'), (51, 'ActivityCreate'),
    (52, 'ActivityEdit'), (53, 'ActivityDetail'), (54, 'ActivityDelete'), (55, 'EarNumersAccordionMenu'),
    (56, 'EarNumberCreate'), (57, 'EarNumberEdit'), (58, 'EarNumberDelete'), (59, 'DewormingAccordionControlElement'),
    (60, 'TaskCheckGrowth'), (61, 'PhotoCreate'), (62, 'PhotoInsert'), (63, 'PhotoDelete'),
    (64, 'AnimalPhotoMark'), (65, 'INSERT_GENEALOGIES'),
    (66, 'ViewClients'), (67, 'ViewCars'), (68, 'EditCar'), (69, 'ViewRequirements'), (70, 'EditRequirement'), (71, 'AccordionMenuClients'), (72, 'AccordionMenuNewClient'), (73, 'AccordionMenuClientsSummary'), (74, 'AccordionMenuCars'), (75, 'AccordionMenuNewCar'), (76, 'AccordionMenuCarsSummary'), (77, 'AccordionMenuRequirements'), (78, 'AccordionMenuNewRequirement'), (79, 'AccordionMenuRequirementsSummary'), (80, 'AccordionMenuOffers'), (81, 'AccordionMenuNewOffer'), (82, 'AccordionMenuOffersSummary'), (83, 'AccordionMenuOrders'), (84, 'AccordionMenuNewOrder'), (85, 'AccordionMenuOrdersSummary'), (86, 'AccordionMenuInvoices'), (87, 'AccordionMenuNewInvoice'), (88, 'AccordionMenuInvoicesSummary'), (89, 'AccordionMenuProtocols'), (90, 'AccordionMenuNewProtocol'), (91, 'AccordionMenuProtocolsSummary'), (92, 'AccordionMenuNewTask'), (93, 'AccordionMenuTasksSummary'), (94, 'AccordionMenuCalendar'), (95, 'ClientDetail'), (96, 'CarDetail'), (97, 'CopyRequirement'), (98, 'EditRequirementDetail'), (99, 'RequirementCreate'), (100, 'RequirementEdit'), (101, 'OfferCreate'), (102, 'OfferEdit'), (103, 'OrderView'), (104, 'OrderInvoicesRead'), (105, 'OrderInvoicesUpdate'), (106, 'RentalCarsUpdate'), (107, 'Obsadenost'), (108, 'GridXLSExport'), (109, 'StaticExportClient'), (110, 'BeginAccountingReportsPrint'), (111, 'Otvor_preberaci_protokol'), (112, 'Vytvor_preberaci_protokol'), (113, 'Uprav_preberaci_protokol'), (114, 'Upravuj_preberaci_protokol'), (115, 'Nahravaj_fotky_preberaci_protokol'), (116, 'Stiahni_fotky_preberaci_protokol'), (117, 'e_access_201'), (118, 'e_access_202'), (119, 'e_access_205'), (120, 'e_access_206'), (121, 'e_access_211'), (122, 'e_access_212'), (123, 'e_access_214');
-- admin holds every right; user 0 the one TaskInsert checks (GenerateTasks creates tasks through it)
INSERT INTO framework.uzivatel_pristupove_pravo (uzivatel_id, pristupove_pravo_id, aktivny, platnost_od)
SELECT u.uzivatel_id, p.pristupove_pravo_id, true, '2000-01-01' FROM framework.uzivatel u, framework.pristupove_pravo p WHERE u.login = 'admin';
INSERT INTO framework.uzivatel_pristupove_pravo (uzivatel_id, pristupove_pravo_id, aktivny, platnost_od) VALUES (0, 11, true, '2000-01-01');

-- log levels of admin: every LogLevel and ServiceLogLevel value
INSERT INTO framework.user_log_level (user_id, log_level_id)
SELECT uzivatel_id, l FROM framework.uzivatel, unnest(ARRAY[1, 2, 3, 4, 5]) l WHERE login = 'admin';
INSERT INTO framework.user_service_log_level (user_id, service_log_level_id)
SELECT uzivatel_id, l FROM framework.uzivatel, unnest(ARRAY[0, 1, 2, 3, 4, 5, 6, 99]) l WHERE login = 'admin';

-- poradca code lists (status and extension ids are literals in the SQL)
INSERT INTO poradca.cis_subor_pripona VALUES (1, '.xlsx'), (2, '.txt'), (3, '.pdf');
INSERT INTO poradca.cis_export_status VALUES (1, 'Spracováva sa'), (2, 'Zrušený'), (3, 'Pripravený'), (5, 'Stiahnutý'), (6, 'Chyba dotazu'), (7, 'Chyba súboru');
INSERT INTO poradca.cis_mena (mena_id, skratka) VALUES (1, 'EUR'), (2, 'CZK'), (3, 'USD');

-- briratro code lists
INSERT INTO briratro.code_animal_type VALUES (1, 'Krava'), (2, 'Býk'), (3, 'Jalovica'), (4, 'Teľa');
INSERT INTO briratro.code_animal_breed VALUES (1, 'Aberdeen Angus'), (2, 'Hereford'), (3, 'Limousine'), (4, 'Charolais'), (5, 'Slovenský strakatý');
INSERT INTO briratro.code_animal_gender VALUES (1, 'Býk'), (2, 'Krava'), (3, 'Jalovica'), (4, 'Plemenný býk');  -- = GenealogyItemGender
INSERT INTO briratro.code_animal_status VALUES (1, 'Aktívne'), (2, 'Predané'), (3, 'Uhynuté'), (4, 'Vyradené');
INSERT INTO briratro.drove VALUES (1, 'Stádo 1'), (2, 'Stádo 2'), (3, 'Odchov');
INSERT INTO briratro.code_insemination_type VALUES (1, 'Prirodzená'), (2, 'Umelá');
INSERT INTO briratro.code_stock_item_type VALUES (1, 'Inseminačná dávka'), (2, 'Krmivo'), (3, 'Liečivo');
INSERT INTO briratro.code_country VALUES (1, 'Slovensko'), (2, 'Česko'), (3, 'Rakúsko'), (4, 'Maďarsko'), (5, 'Poľsko');
INSERT INTO briratro.code_check_type VALUES (1, 'Preventívna prehliadka'), (2, 'Ošetrenie'), (3, 'Očkovanie');
INSERT INTO briratro.code_check_aplication_type VALUES (1, 'Perorálne'), (2, 'Injekčne'), (3, 'Lokálne');
INSERT INTO briratro.code_breed_document_type VALUES (1, 'Plemenný preukaz'), (2, 'Rodokmeň'), (3, 'Veterinárny záznam'), (4, 'Iný');
INSERT INTO briratro.code_breed_activity_status VALUES (1, 'Narodenie'), (2, 'Kúpa'), (3, 'Predaj'), (4, 'Úhyn'), (5, 'Presun'),
    (6, 'Prírastok hmotnosti'), (7, 'Veterinárna prehliadka'), (8, 'Odčervenie'), (9, 'Dokument alebo fotografia'), (10, 'Zmena prírastku hmotnosti');  -- 6-10: the records' automatic activities
INSERT INTO briratro.code_ear_number_type VALUES (1, 'Ušná známka'), (2, 'Náhradná známka'), (3, 'Vyradená');  -- 3 = excluded
INSERT INTO briratro.code_client_type VALUES (1, 'Právnická osoba'), (2, 'Živnostník'), (3, 'Fyzická osoba');  -- 3 = person
INSERT INTO briratro.code_client_property VALUES (1, 'Štandardný'), (2, 'VIP'), (3, 'Rizikový');
INSERT INTO briratro.code_task_type VALUES (1, 'Úloha'), (2, 'Notifikácia'), (3, 'Notifikácia s e-mailom'), (4, 'Úloha s e-mailom');  -- = TaskType
INSERT INTO briratro.code_task_interval VALUES (1, 'Denne', 1), (2, 'Týždenne', 7), (3, 'Mesačne', 30), (4, 'Ročne', 365);
INSERT INTO briratro.code_task_status VALUES (1, 'Otvorená'), (2, 'Ukončená'), (4, 'Aktualizovaná');
INSERT INTO briratro.code_task_object_type VALUES (1, 'Technická kontrola'), (2, 'Poistenie vozidla'), (3, 'Fakturácia'), (4, 'Objednávka'),
    (5, 'Zviera'), (11, 'Plánovaná úloha');  -- = TaskObjectType

-- car-rental code lists
INSERT INTO briratro.code_manufacturer VALUES (1, 'Škoda'), (2, 'Volkswagen'), (3, 'Hyundai'), (4, 'Toyota'), (5, 'Ford');
INSERT INTO briratro.code_model VALUES (1, 'Fabia'), (2, 'Octavia'), (3, 'Superb'), (4, 'Golf'), (5, 'Passat'), (6, 'i30'), (7, 'Corolla'), (8, 'Transit');
INSERT INTO briratro.code_wheel_drive VALUES (1, 'Predný'), (2, 'Zadný'), (3, '4x4');
INSERT INTO briratro.code_fuel VALUES (1, 'Benzín'), (2, 'Nafta'), (3, 'LPG'), (4, 'Elektrina'), (5, 'Hybrid');
INSERT INTO briratro.code_transmission VALUES (1, 'Manuálna'), (2, 'Automatická');
INSERT INTO briratro.code_color VALUES (1, 'Biela'), (2, 'Čierna'), (3, 'Strieborná'), (4, 'Modrá'), (5, 'Červená');
INSERT INTO briratro.code_vehicle_classification VALUES (1, 'M1 osobné'), (2, 'N1 úžitkové');
INSERT INTO briratro.code_car_status VALUES (1, 'V prevádzke'), (2, 'V servise'), (3, 'Vyradené');
INSERT INTO briratro.code_car_class VALUES (1, 'Ekonomická'), (2, 'Stredná'), (3, 'Vyššia'), (4, 'Dodávka');
INSERT INTO briratro.code_filial VALUES (1, 'Bratislava'), (2, 'Košice'), (3, 'Žilina');
INSERT INTO briratro.code_car_item VALUES (1, 'Detská sedačka'), (2, 'GPS navigácia'), (3, 'Strešný nosič'), (4, 'Snehové reťaze');

-- requirement, offer and order code lists (requirement state 1-4 and offer/order state 5 are literals in RequirementView and the services)
INSERT INTO briratro.code_requirement_type VALUES (1, 'Krátkodobý prenájom'), (2, 'Dlhodobý prenájom'), (3, 'Náhradné vozidlo');
INSERT INTO briratro.code_requirement_status VALUES (1, 'Nová'), (2, 'Kompletne vybavená'), (3, 'Stornovaná'), (4, 'Ponuky odoslané');
INSERT INTO briratro.code_route_type VALUES (1, 'Slovensko'), (2, 'Európska únia'), (3, 'Mimo EÚ');
INSERT INTO briratro.code_payment_type VALUES (1, 'Hotovosť'), (2, 'Prevodom'), (3, 'Kartou');
INSERT INTO briratro.code_offer_status VALUES (1, 'Nová'), (2, 'Rezervovaná'), (3, 'Objednaná'), (4, 'Potvrdená'), (5, 'Stornovaná');
INSERT INTO briratro.code_order_status VALUES (1, 'Nová'), (2, 'Potvrdená'), (3, 'Ukončená'), (5, 'Stornovaná');

-- protocol code lists
INSERT INTO briratro.code_protocol_type VALUES (1, 'Preberací'), (2, 'Odovzdávací');
INSERT INTO briratro.code_protocol_status VALUES (1, 'Platný'), (2, 'Stornovaný');
INSERT INTO briratro.code_invoice_type VALUES (1, 'Zálohová faktúra'), (2, 'Faktúra'), (3, 'Dobropis');
