-- Sample rows that stand in for the rest of the municipal system, which registers employees,
-- takes applications and complaints, approves them and sets the service-order timers.
USE cityemp;
-- emp_pass as DAL.emp_login reads it; the passwords are ramesh123 and suresh123.
INSERT INTO employee VALUES ('ramesh', '100000:RXS7KiHOtzoCSM6gTf1tbw==:ivSrh3SdgYGGP7kuX7GJnoO2OqNt+vzcZlOTKkE7GYQ=', 380001),
  ('suresh', '100000:HNeLSGhrDk6pGM5HztL36g==:2ullWxXEZRGHn1uFzYcvSoNjrhROIxEp9mrkPQ2xPtY=', 380015);
-- Tim_info as DateTime.Now.ToString() writes it under en-US, as of the load.
INSERT INTO timer VALUES ('ramesh', 'SO101', DATE_FORMAT(NOW(), '%c/%e/%Y %l:%i:%s %p'), 3600),
  ('suresh', 'SO102', DATE_FORMAT(NOW(), '%c/%e/%Y %l:%i:%s %p'), 1800);
INSERT INTO applicant VALUES ('amit', '12 Station Road', 'Ahmedabad', 'amit@example.com', '0792651234', '9876543210'),
  ('neha', '4 Lake View', 'Ahmedabad', 'neha@example.com', '0792655678', '9876501234');
INSERT INTO connection VALUES
  ('CON1', 'amit', 'Water', 'Domestic', '12 Station Road', 380001, 'Kalupur', '0792651234', '9876543210', 2, 120, '11/2/2026', 'Waiting', 'Aadhaar', 'Electricity Bill'),
  ('CON2', 'neha', 'Drainage', 'Commercial', '4 Lake View', 380001, 'Kalupur', '0792655678', '9876501234', 1, 80, '11/5/2026', 'Approved', 'PAN', 'Rent Agreement'),
  ('CON3', 'amit', 'Gas', 'Domestic', '12 Station Road', 380001, 'Kalupur', '0792651234', '9876543210', 2, 120, '11/9/2026', 'Under-Progress', 'Aadhaar', 'Tax Receipt'),
  ('CON4', 'neha', 'Water', 'Domestic', '4 Lake View', 380001, 'Kalupur', '0792655678', '9876501234', 1, 80, '10/20/2026', 'Completed', 'PAN', 'Rent Agreement');
INSERT INTO complaint VALUES
  ('CMP1', 'amit', 'Road', 'Pothole in front of the gate', '12 Station Road', 380001, 'Kalupur', '0792651234', '9876543210', '11/3/2026', 'Waiting'),
  ('CMP2', 'neha', 'Street Light', 'Light out for a week', '4 Lake View', 380001, 'Kalupur', '0792655678', '9876501234', '11/6/2026', 'Approved'),
  ('CMP3', 'amit', 'Garbage', 'Bins not emptied', '12 Station Road', 380001, 'Kalupur', '0792651234', '9876543210', '11/8/2026', 'Under-Progress'),
  ('CMP4', 'neha', 'Water', 'Low pressure', '4 Lake View', 380001, 'Kalupur', '0792655678', '9876501234', '10/25/2026', 'Completed');
-- The steps recorded on the orders that are past Waiting.
INSERT INTO empwork VALUES ('ramesh', 'neha', 'Connection', 'Drainage', 'CON2', 'Waiting', 'Documents Verified Succesfully.!! '),
  ('ramesh', 'amit', 'Connection', 'Gas', 'CON3', 'Approved', 'Work Started!! '),
  ('ramesh', 'neha', 'Connection', 'Water', 'CON4', 'Under-Progress', 'Finished!!!! '),
  ('ramesh', 'neha', 'Complaint', 'Street Light', 'CMP2', 'Waiting', 'Documents Verified Succesfully.!! '),
  ('ramesh', 'amit', 'Complaint', 'Garbage', 'CMP3', 'Approved', 'Work Started!! '),
  ('ramesh', 'neha', 'Complaint', 'Water', 'CMP4', 'Under-Progress', 'Finished!!!! ');
